using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The properties whose changes the ribbon notifies.
	/// </summary>
	public enum PropertyIds
	{
		/// <summary>AccessibleName, raised for the accessible description.</summary>
		AccessibleName,
		/// <summary>ApplicationMenuButtonImage</summary>
		ApplicationMenuButtonImage,
		/// <summary>AutoCollapseThresholdHorizontal</summary>
		AutoCollapseThresholdHorizontal,
		/// <summary>AutoCollapseThresholdVertical</summary>
		AutoCollapseThresholdVertical,
		/// <summary>Caption</summary>
		Caption,
		/// <summary>CaptionInactive</summary>
		CaptionInactive,
		/// <summary>ContextualTabGroups</summary>
		ContextualTabGroups,
		/// <summary>GroupBorderStyle</summary>
		GroupBorderStyle,
		/// <summary>IsMinimized</summary>
		IsMinimized,
		/// <summary>SelectedTab</summary>
		SelectedTab,
		/// <summary>Tabs</summary>
		Tabs,
		/// <summary>Visible</summary>
		Visible
	}

	/// <summary>
	/// The look of the toolbars.
	/// </summary>
	public enum ToolbarStyle
	{
		/// <summary>Resolved to Office2007.</summary>
		Default,
		/// <summary>Office 2000.</summary>
		Office2000,
		/// <summary>Office XP.</summary>
		OfficeXP,
		/// <summary>Office 2003.</summary>
		Office2003,
		/// <summary>Visual Studio 2005.</summary>
		VisualStudio2005,
		/// <summary>Office 2007.</summary>
		Office2007
	}

	/// <summary>
	/// How the form that holds the toolbars is shown.
	/// </summary>
	public enum FormDisplayStyle
	{
		/// <summary>A plain form.</summary>
		Default,
		/// <summary>An MDI child form.</summary>
		MdiChild
	}

	internal enum DockedPosition
	{
		Top
	}

	internal enum RibbonLayoutItemDirection
	{
	}
}
