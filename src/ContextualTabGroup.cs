using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A group of ribbon tabs shown for a context.
	/// </summary>
	[Serializable]
	public class ContextualTabGroup : SubObjectBase
	{
		private string key;
		private bool inherited;

		/// <summary>
		/// Creates a group with the key.
		/// </summary>
		public ContextualTabGroup( string key )
		{
			this.key = key;
		}

		/// <summary>
		/// Gets the key of the group.
		/// </summary>
		public string Key
		{
			get { return this.key; }
		}

		/// <summary>
		/// Gets whether the group came from a base form.
		/// </summary>
		public bool Inherited
		{
			get { return this.inherited; }
			internal set { this.inherited = value; }
		}
	}
}
