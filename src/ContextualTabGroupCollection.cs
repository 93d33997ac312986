using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The contextual tab groups of a ribbon.
	/// </summary>
	[Serializable]
	public class ContextualTabGroupCollection : SubObjectBase
	{
		private List<ContextualTabGroup> groups = new List<ContextualTabGroup>();

		/// <summary>
		/// Creates the collection of the ribbon.
		/// </summary>
		public ContextualTabGroupCollection( Ribbon ribbon )
		{
		}

		/// <summary>
		/// Gets the number of groups.
		/// </summary>
		public int Count
		{
			get { return this.groups.Count; }
		}

		/// <summary>
		/// Gets the group at the index.
		/// </summary>
		public ContextualTabGroup this[ int index ]
		{
			get { return this.groups[ index ]; }
		}

		/// <summary>
		/// Adds a group with the key and returns it.
		/// </summary>
		public ContextualTabGroup Add( string key )
		{
			ContextualTabGroup group = new ContextualTabGroup( key );

			this.groups.Add( group );
			this.NotifyPropChange( PropertyIds.ContextualTabGroups );

			return group;
		}

		/// <summary>
		/// Removes the group at the index.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.groups.RemoveAt( index );
			this.NotifyPropChange( PropertyIds.ContextualTabGroups );
		}

		/// <summary>
		/// Removes every group.
		/// </summary>
		public void Clear()
		{
			this.groups.Clear();
			this.NotifyPropChange( PropertyIds.ContextualTabGroups );
		}
	}
}
