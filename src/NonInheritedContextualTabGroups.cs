using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The contextual tab groups of a ribbon that did not come from a base form.
	/// </summary>
	public class NonInheritedContextualTabGroups
	{
		private ContextualTabGroupCollection groups;

		/// <summary>
		/// Creates the view over the collection.
		/// </summary>
		public NonInheritedContextualTabGroups( ContextualTabGroupCollection groups )
		{
			this.groups = groups;
		}

		/// <summary>
		/// Gets the number of groups that are not inherited.
		/// </summary>
		public int Count
		{
			get
			{
				int count = 0;

				for ( int i = 0; i < this.groups.Count; i++ )
				{
					if ( this.groups[ i ].Inherited == false )
						count++;
				}

				return count;
			}
		}

		/// <summary>
		/// Removes the groups that are not inherited from the collection.
		/// </summary>
		public void Clear()
		{
			for ( int i = this.groups.Count - 1; i >= 0; i-- )
			{
				if ( this.groups[ i ].Inherited == false )
					this.groups.RemoveAt( i );
			}
		}
	}
}
