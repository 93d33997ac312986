// Stand-in for the vendor's tab strip assembly: a tab manager that only keeps its selected
// tab item; nothing is drawn.
using System;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// Provides tabs to a tab manager.
	/// </summary>
	public interface ITabProvider
	{
	}

	/// <summary>
	/// Manages a tab strip.
	/// </summary>
	public class TabManager
	{
		private object selectedTabItem;

		/// <summary>
		/// Gets or sets the selected tab item.
		/// </summary>
		public object SelectedTabItem
		{
			get { return this.selectedTabItem; }
			set { this.selectedTabItem = value; }
		}
	}
}
