using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// What accessibility tools are told of a ribbon.
	/// </summary>
	internal class RibbonAccessibleObject : System.Windows.Forms.AccessibleObject
	{
		private Ribbon ribbon;

		internal RibbonAccessibleObject( Ribbon ribbon )
		{
			this.ribbon = ribbon;
		}

		internal System.Windows.Forms.AccessibleObject AccessibleObject
		{
			get { return this; }
		}

		/// <summary>
		/// Returns the ribbon's AccessibleDescription.
		/// </summary>
		public override string Description
		{
			get { return this.ribbon.AccessibleDescription; }
		}
	}
}
