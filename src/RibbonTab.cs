using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A tab of the ribbon.
	/// </summary>
	[Serializable]
	public class RibbonTab : SubObjectBase
	{
		private string key;

		/// <summary>
		/// Creates a tab with the key.
		/// </summary>
		public RibbonTab( string key )
		{
			this.key = key;
		}

		/// <summary>
		/// Gets the key of the tab.
		/// </summary>
		public string Key
		{
			get { return this.key; }
		}
	}
}
