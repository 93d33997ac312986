using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The tabs of a ribbon.
	/// </summary>
	[Serializable]
	public class RibbonTabCollection : SubObjectBase
	{
		private List<RibbonTab> tabs = new List<RibbonTab>();

		/// <summary>
		/// Creates the collection of the ribbon.
		/// </summary>
		public RibbonTabCollection( Ribbon ribbon )
		{
		}

		/// <summary>
		/// Gets the number of tabs.
		/// </summary>
		public int Count
		{
			get { return this.tabs.Count; }
		}

		/// <summary>
		/// Adds a tab with the key and returns it.
		/// </summary>
		public RibbonTab Add( string key )
		{
			RibbonTab tab = new RibbonTab( key );

			this.tabs.Add( tab );
			this.NotifyPropChange( PropertyIds.Tabs );

			return tab;
		}
	}
}
