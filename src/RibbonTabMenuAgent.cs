using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Keeps the drop-down of a minimized ribbon's tab.
	/// </summary>
	internal class RibbonTabMenuAgent
	{
		private bool isOpen = false;

		internal bool IsOpen
		{
			get { return this.isOpen; }
		}

		internal void CloseDropDown( bool restoreFocus )
		{
			this.isOpen = false;
		}
	}
}
