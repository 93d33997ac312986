// Stand-in for the vendor's Win assembly: appearances kept by index, and the border and
// split-monitor enums that the ribbon names. No drawing is done here.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The colours an element is drawn with.
	/// </summary>
	[Serializable]
	public abstract class AppearanceBase
	{
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;

		/// <summary>
		/// Gets or sets the background colour.
		/// </summary>
		public Color BackColor
		{
			get { return this.backColor; }
			set { this.backColor = value; }
		}

		/// <summary>
		/// Gets or sets the text colour.
		/// </summary>
		public Color ForeColor
		{
			get { return this.foreColor; }
			set { this.foreColor = value; }
		}

		/// <summary>
		/// Returns true while a colour is set.
		/// </summary>
		public bool ShouldSerialize()
		{
			return !this.backColor.IsEmpty || !this.foreColor.IsEmpty;
		}

		/// <summary>
		/// Clears the colours.
		/// </summary>
		public void Reset()
		{
			this.backColor = Color.Empty;
			this.foreColor = Color.Empty;
		}
	}

	/// <summary>
	/// An appearance.
	/// </summary>
	[Serializable]
	public class Appearance : AppearanceBase
	{
	}

	/// <summary>
	/// Holds appearances by index.
	/// </summary>
	[Serializable]
	public class AppearancesManager
	{
		private Dictionary<int, AppearanceBase> appearances = new Dictionary<int, AppearanceBase>();

		/// <summary>
		/// Returns the appearance at the index, made on first use.
		/// </summary>
		public AppearanceBase GetAppearance( int index )
		{
			if ( !this.appearances.ContainsKey( index ) )
				this.appearances[ index ] = new Appearance();

			return this.appearances[ index ];
		}

		/// <summary>
		/// Sets the appearance at the index; null removes it.
		/// </summary>
		public void SetAppearance( int index, AppearanceBase appearance )
		{
			if ( appearance == null )
				this.appearances.Remove( index );
			else
				this.appearances[ index ] = appearance;
		}

		/// <summary>
		/// Returns true when an appearance is held at the index.
		/// </summary>
		public bool HasAppearance( int index )
		{
			return this.appearances.ContainsKey( index );
		}

		/// <summary>
		/// Returns true when the appearance at the index has state to serialize.
		/// </summary>
		public bool ShouldSerializeAppearance( int index )
		{
			return this.HasAppearance( index ) && this.appearances[ index ].ShouldSerialize();
		}

		/// <summary>
		/// Removes the appearance at the index.
		/// </summary>
		public void ResetAppearance( int index )
		{
			this.appearances.Remove( index );
		}
	}

	/// <summary>
	/// Border styles of elements.
	/// </summary>
	public enum UIElementBorderStyle
	{
		/// <summary>Resolved by the owner.</summary>
		Default,
		/// <summary>Rounded with a 4 pixel radius.</summary>
		Rounded4,
		/// <summary>Rounded with a 1 pixel radius, etched.</summary>
		Rounded1Etched,
		/// <summary>Rounded with a 1 pixel radius.</summary>
		Rounded1,
		/// <summary>Raised, soft.</summary>
		RaisedSoft
	}

	/// <summary>
	/// What a split drop-down waits to do.
	/// </summary>
	public enum SplitMonitorAction
	{
		/// <summary>Nothing.</summary>
		None
	}
}
