/*
 * Tests drive the Ribbon of an UltraToolbarsManager through its setters, resolved values,
 * serialization hooks and change notifications, checking each with xUnit asserts. Several tests
 * dock the manager in a Form so that values tied to the host container resolve. DesignSite puts
 * the manager in design mode so that inherited contextual tab groups can be told apart from new
 * ones. Record collects a sub-object's notifications so tests can count them, and ShouldSerialize
 * asks the property descriptor, as a designer would. The binary round-trip test checks that
 * settings come back and that the copy's children notify the copy again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Xunit;

namespace Infragistics.Win.UltraWinToolbars.Tests
{
	public class RibbonTests
	{
		// The designer's part: a site in design mode.
		private class DesignSite : ISite
		{
			public IComponent Component { get { return null; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			/// <summary>
			/// Every service request returns null, so code reading this site sees design mode but
			/// gets no designer services.
			/// </summary>
			public object GetService( Type serviceType ) { return null; }
		}

		/// <summary>
		/// The list subscribes to source's SubObjectPropChanged and is never unsubscribed, so every
		/// notification raised after this call is appended in order for as long as source lives.
		/// </summary>
		private static List<PropChangeInfo> Record( SubObjectBase source )
		{
			List<PropChangeInfo> changes = new List<PropChangeInfo>();

			source.SubObjectPropChanged += changes.Add;
			return changes;
		}

		/// <summary>
		/// Reading through the TypeDescriptor property descriptor follows the designer's path. An
		/// unknown property name makes the indexer return null, and the call then throws a
		/// NullReferenceException.
		/// </summary>
		private static bool ShouldSerialize( Ribbon ribbon, string property )
		{
			return TypeDescriptor.GetProperties( ribbon )[ property ].ShouldSerializeValue( ribbon );
		}

		[Fact]
		public void CaptionsResolveToTheFormTextAndFollowChanges()
		{
			using ( Form form = new Form() )
			{
				UltraToolbarsManager manager = new UltraToolbarsManager();
				Ribbon ribbon = manager.Ribbon;

				form.Text = "Host";
				manager.DockWithinContainer = form;
				// The form already has text, but until Visible is true the active caption still
				// resolves to empty.
				Assert.Equal( string.Empty, ribbon.CaptionActiveResolved );

				ribbon.Visible = true;
				Assert.Equal( "Host", ribbon.CaptionActiveResolved );
				Assert.Equal( "Host", ribbon.CurrentCaptionValue.ToString() );

				// Changing the form's Text after docking is picked up without any further
				// assignment, so the ribbon reads the form's text live.
				form.Text = "Renamed";
				Assert.Equal( "Renamed", ribbon.CurrentCaptionValue.ToString() );

				// Once Caption is set, it also serves as the inactive caption until
				// CaptionInactive is given a value.
				ribbon.Caption = "Active";
				Assert.Equal( "Active", ribbon.CaptionInactiveResolved );
				Assert.Equal( "Active", ribbon.CurrentCaptionValue.ToString() );

				// The form is never shown, and CurrentCaptionValue follows the inactive caption:
				// "Active" while that falls back to Caption, then "Inactive".
				ribbon.CaptionInactive = "Inactive";
				Assert.Equal( "Active", ribbon.CaptionActiveResolved );
				Assert.Equal( "Inactive", ribbon.CurrentCaptionValue.ToString() );
			}
		}

		[Fact]
		public void AccessibleDescriptionReachesTheAccessibilityObject()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;
			List<PropChangeInfo> changes = Record( ribbon );

			ribbon.AccessibleDescription = "Main ribbon";
			// The second assignment repeats the same value and must raise no notification. The
			// single change expected carries the AccessibleName id, not a description id.
			ribbon.AccessibleDescription = "Main ribbon";

			Assert.Equal( "Main ribbon", ribbon.AccessibilityObject.Description );
			// The accessibility object is created once and then reused.
			Assert.Same( ribbon.AccessibilityObject, ribbon.AccessibilityObject );
			Assert.Equal( PropertyIds.AccessibleName, Assert.Single( changes ).PropId );
			Assert.True( ribbon.ShouldSerializeAccessibleDescription() );

			// An empty description counts as the default for serialization, and a reset leaves the
			// accessibility object's Description null.
			ribbon.AccessibleDescription = string.Empty;
			Assert.False( ribbon.ShouldSerializeAccessibleDescription() );

			ribbon.ResetAccessibleDescription();
			Assert.Null( ribbon.AccessibilityObject.Description );
		}

		[Fact]
		public void AutoCollapseThresholdsAreCheckedAndResolved()
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			Ribbon ribbon = manager.Ribbon;

			// Per the message, -1 is the lowest value accepted, so -2 throws. Without a container,
			// the horizontal threshold resolves to 0.
			ArgumentOutOfRangeException tooLow = Assert.Throws<ArgumentOutOfRangeException>( () => ribbon.AutoCollapseThresholdVertical = -2 );
			Assert.Contains( "cannot be less than -1", tooLow.Message );
			Assert.Equal( 0, ribbon.AutoCollapseThresholdHorizontalResolved );

			ribbon.AutoCollapseThresholdHorizontal = 500;
			Assert.Equal( 500, ribbon.AutoCollapseThresholdHorizontalResolved );

			using ( Form form = new Form() )
			{
				// Docking into a form changes how the unset vertical threshold resolves, to 250
				// here.
				manager.DockWithinContainer = form;
				Assert.Equal( 250, ribbon.AutoCollapseThresholdVerticalResolved );

				// EnforceOffice2007Resolution overrides the explicit horizontal value of 500,
				// resolving it to 300. The vertical setter then rejects 100 but accepts 250, the
				// value it resolved to.
				manager.EnforceOffice2007Resolution = true;
				Assert.Equal( 300, ribbon.AutoCollapseThresholdHorizontalResolved );

				InvalidOperationException refused = Assert.Throws<InvalidOperationException>( () => ribbon.AutoCollapseThresholdVertical = 100 );
				Assert.Contains( "EnforceOffice2007Resolution", refused.Message );

				ribbon.AutoCollapseThresholdVertical = 250;
				Assert.Equal( 250, ribbon.AutoCollapseThresholdVertical );
			}
		}

		[Fact]
		public void RibbonCollapsesWithTheFormAndComesBack()
		{
			using ( Form form = new Form() )
			{
				UltraToolbarsManager manager = new UltraToolbarsManager();
				Ribbon ribbon = manager.Ribbon;

				form.Size = new Size( 800, 600 );
				manager.DockWithinContainer = form;
				ribbon.Visible = true;

				// Narrowing the 800-wide form to 200 hides the ribbon, and widening it again shows
				// the ribbon.
				form.Width = 200;
				Assert.False( ribbon.Visible );

				form.Width = 800;
				Assert.True( ribbon.Visible );

				// A ribbon hidden by its own setter stays hidden after the same narrow-and-widen
				// cycle.
				ribbon.Visible = false;
				form.Width = 200;
				form.Width = 800;
				Assert.False( ribbon.Visible );
			}
		}

		[Fact]
		public void CaptionAreaAppearancesAreSeparate()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;

			// Writing a color creates only the plain caption-area appearance. Reading
			// CaptionAreaActiveAppearance below does create the active one, which is why
			// HasCaptionAreaActiveAppearance is true after the reset.
			ribbon.CaptionAreaAppearance.BackColor = Color.Red;
			Assert.True( ribbon.HasCaptionAreaAppearance );
			Assert.False( ribbon.HasCaptionAreaActiveAppearance );

			Assert.Equal( Color.Empty, ribbon.CaptionAreaActiveAppearance.BackColor );
			Assert.True( ShouldSerialize( ribbon, "CaptionAreaAppearance" ) );
			Assert.False( ShouldSerialize( ribbon, "CaptionAreaActiveAppearance" ) );

			ribbon.ResetCaptionAreaAppearance();
			Assert.False( ribbon.HasCaptionAreaAppearance );
			Assert.True( ribbon.HasCaptionAreaActiveAppearance );
		}

		[Fact]
		public void ContextualTabGroupsAreAddedAndReset()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;

			ribbon.ContextualTabGroups.Add( "A" );
			Assert.True( ribbon.ShouldSerializeContextualTabGroups() );

			ribbon.ResetContextualTabGroups();
			Assert.False( ribbon.ShouldSerializeContextualTabGroups() );
		}

		[Fact]
		public void InheritedContextualTabGroupsStayAtDesignTime()
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			Ribbon ribbon = manager.Ribbon;

			// A and B are added before a site exists and count as inherited. Only C, added in
			// design mode, is non-inherited.
			ribbon.ContextualTabGroups.Add( "A" );
			ribbon.ContextualTabGroups.Add( "B" );
			manager.Site = new DesignSite();
			ribbon.ContextualTabGroups.Add( "C" );

			Assert.Equal( 1, ribbon.NonInheritedContextualTabGroups.Count );
			// The non-inherited groups are not serialized while the ribbon has no tabs, and are
			// serialized once a tab exists.
			Assert.False( ShouldSerialize( ribbon, "NonInheritedContextualTabGroups" ) );

			ribbon.Tabs.Add( "Home" );
			Assert.True( ShouldSerialize( ribbon, "NonInheritedContextualTabGroups" ) );

			// In design mode the reset removes only the non-inherited group, leaving A and B in
			// order. ResetNonInheritedContextualTabGroups does the same for D.
			ribbon.ResetContextualTabGroups();
			Assert.Equal( 2, ribbon.ContextualTabGroups.Count );
			Assert.Equal( "B", ribbon.ContextualTabGroups[ 1 ].Key );

			ribbon.ContextualTabGroups.Add( "D" );
			ribbon.ResetNonInheritedContextualTabGroups();
			Assert.Equal( 2, ribbon.ContextualTabGroups.Count );
			Assert.Equal( 0, ribbon.NonInheritedContextualTabGroups.Count );
		}

		// Made on first get, serialized only with state, reset without being made, and hooked to the ribbon.
		private static void AssertSerializedOnlyWithState( Ribbon ribbon, Func<SubObjectBase> get, Func<bool> has, Func<bool> shouldSerialize, Action reset )
		{
			List<PropChangeInfo> changes = Record( ribbon );

			// Resetting first makes the check start with no sub-object made.
			reset();
			Assert.False( has() );

			SubObjectBase subObject = get();
			Assert.Same( subObject, get() );
			// A freshly made sub-object has no state, so it is not serialized until its Tag is
			// set.
			Assert.False( shouldSerialize() );

			subObject.Tag = "state";
			Assert.True( shouldSerialize() );

			reset();
			Assert.False( shouldSerialize() );

			// The instance is notified after the reset. Exactly one change is recorded across both
			// resets and the Tag write, and its source is that sub-object, so it stayed hooked to
			// the ribbon.
			subObject.NotifyPropChange( PropertyIds.Caption );
			Assert.Same( subObject, Assert.Single( changes ).Trigger.Source );
		}

		[Fact]
		public void ApplicationMenuIsSerializedOnlyWithState()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;

			AssertSerializedOnlyWithState( ribbon, () => ribbon.ApplicationMenu, () => ribbon.HasApplicationMenu, ribbon.ShouldSerializeApplicationMenu, ribbon.ResetApplicationMenu );
		}

		[Fact]
		public void GroupSettingsAreSerializedOnlyWithState()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;

			AssertSerializedOnlyWithState( ribbon, () => ribbon.GroupSettings, () => ribbon.HasGroupSettings, ribbon.ShouldSerializeGroupSettings, ribbon.ResetGroupSettings );
		}

		[Fact]
		public void ApplicationMenuButtonImageIsKeptAndNotified()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;
			List<PropChangeInfo> changes = Record( ribbon );

			using ( Bitmap image = new Bitmap( 4, 4 ) )
			{
				ribbon.ApplicationMenuButtonImage = image;
				// Assigning the same image twice raises one notification, and the getter returns
				// the very instance that was assigned.
				ribbon.ApplicationMenuButtonImage = image;

				Assert.Same( image, ribbon.ApplicationMenuButtonImage );
				Assert.Equal( PropertyIds.ApplicationMenuButtonImage, Assert.Single( changes ).PropId );
			}
		}

		[Fact]
		public void GroupBorderStyleDefaultResolvesByTheManagerStyle()
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			Ribbon ribbon = manager.Ribbon;

			// Default resolves by the manager Style: Rounded4 before any style is set,
			// Rounded1Etched for Office2003 and VisualStudio2005, Rounded1 for OfficeXP, and
			// RaisedSoft for Office2000. None of these resolved values is serialized.
			Assert.Equal( UIElementBorderStyle.Rounded4, ribbon.GroupBorderStyleResolved );
			manager.Style = ToolbarStyle.Office2003;
			Assert.Equal( UIElementBorderStyle.Rounded1Etched, ribbon.GroupBorderStyleResolved );
			manager.Style = ToolbarStyle.VisualStudio2005;
			Assert.Equal( UIElementBorderStyle.Rounded1Etched, ribbon.GroupBorderStyleResolved );
			manager.Style = ToolbarStyle.OfficeXP;
			Assert.Equal( UIElementBorderStyle.Rounded1, ribbon.GroupBorderStyleResolved );
			manager.Style = ToolbarStyle.Office2000;
			Assert.Equal( UIElementBorderStyle.RaisedSoft, ribbon.GroupBorderStyleResolved );
			Assert.False( ribbon.ShouldSerializeGroupBorderStyle() );

			// An explicit value is serialized even when it equals a resolved default, and
			// resetting returns it to Default.
			ribbon.GroupBorderStyle = UIElementBorderStyle.Rounded4;
			Assert.Equal( UIElementBorderStyle.Rounded4, ribbon.GroupBorderStyleResolved );
			Assert.True( ribbon.ShouldSerializeGroupBorderStyle() );

			ribbon.ResetGroupBorderStyle();
			Assert.Equal( UIElementBorderStyle.Default, ribbon.GroupBorderStyle );
		}

		[Fact]
		public void MinimizingClearsTheTabStripAndRestoringSelectsTheTabAgain()
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			Ribbon ribbon = manager.Ribbon;

			ribbon.Tabs.Add( "Home" );
			RibbonTab second = ribbon.Tabs.Add( "Insert" );
			ribbon.SelectedTab = second;
			// An active tool and a capture owner are set so the test can see minimizing clear
			// both.
			manager.InternalSetActiveTool( "tool", false, false );
			manager.ToolOwnerWithCapture = "owner";

			// Minimizing keeps SelectedTab but clears the tab manager's selected item. Restoring
			// puts the same tab back in the tab manager.
			ribbon.IsMinimized = true;
			Assert.Same( second, ribbon.SelectedTab );
			Assert.Null( ribbon.TabManager.SelectedTabItem );
			Assert.Null( manager.ActiveTool );
			Assert.Null( manager.ToolOwnerWithCapture );

			ribbon.IsMinimized = false;
			Assert.Same( second, ribbon.TabManager.SelectedTabItem );
		}

		[Fact]
		public void SerializedRibbonComesBackWithItsSettings()
		{
			Ribbon ribbon = new UltraToolbarsManager().Ribbon;

			ribbon.Caption = "Saved";
			ribbon.AccessibleDescription = "Main ribbon";
			ribbon.AutoCollapseThresholdVertical = 400;
			ribbon.GroupBorderStyle = UIElementBorderStyle.RaisedSoft;
			ribbon.Visible = true;
			ribbon.IsMinimized = true;
			ribbon.CaptionAreaAppearance.BackColor = Color.Red;
			ribbon.ContextualTabGroups.Add( "Context" );
			ribbon.SelectedTab = ribbon.Tabs.Add( "Home" );
			ribbon.ApplicationMenu.Tag = "menu";
			ribbon.GroupSettings.Tag = "settings";
			ribbon.Tag = "ribbon";

			BinaryFormatter formatter = new BinaryFormatter();
			Ribbon copy;

			using ( MemoryStream stream = new MemoryStream() )
			{
				formatter.Serialize( stream, ribbon );
				// The stream is rewound so that Deserialize reads from the first byte Serialize
				// wrote.
				stream.Position = 0;
				copy = (Ribbon)formatter.Deserialize( stream );
			}

			Assert.Equal( "Saved", copy.Caption );
			// Values never set come back at their defaults: CaptionInactive is null and
			// AutoCollapseThresholdHorizontal is -1.
			Assert.Null( copy.CaptionInactive );
			Assert.Equal( "Main ribbon", copy.AccessibleDescription );
			Assert.Equal( 400, copy.AutoCollapseThresholdVertical );
			Assert.Equal( -1, copy.AutoCollapseThresholdHorizontal );
			Assert.Equal( UIElementBorderStyle.RaisedSoft, copy.GroupBorderStyle );
			Assert.True( copy.Visible );
			Assert.True( copy.IsMinimized );
			Assert.Equal( Color.Red, copy.CaptionAreaAppearance.BackColor );
			Assert.Equal( "Context", copy.ContextualTabGroups[ 0 ].Key );
			Assert.Equal( 1, copy.Tabs.Count );
			Assert.Equal( "Home", copy.SelectedTab.Key );
			Assert.Equal( "menu", copy.ApplicationMenu.Tag );
			Assert.Equal( "settings", copy.GroupSettings.Tag );
			Assert.Equal( "ribbon", copy.Tag );

			// The four changes, one per action, show that the deserialized collections and
			// sub-objects notify the copy's event again.
			List<PropChangeInfo> changes = Record( copy );
			copy.ContextualTabGroups.Add( "More" );
			copy.Tabs.Add( "More" );
			copy.ApplicationMenu.NotifyPropChange( PropertyIds.Caption );
			copy.GroupSettings.NotifyPropChange( PropertyIds.Caption );
			Assert.Equal( 4, changes.Count );
		}
	}
}
