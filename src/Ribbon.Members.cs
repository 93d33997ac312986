/*
 * Adds the ribbon's internal helpers, its Visible, Tabs and SelectedTab properties, its
 * serialization and a cache of parsed captions. Helper objects such as the appearances, metrics,
 * tab manager and tab collection are made on first read. The tab collection's changes are
 * re-raised through the ribbon's own change notification. The toolbars manager calls
 * VerifyAutoCollapseState on each container size change, and that toggles Visible and so raises a
 * Visible change. GetObjectData writes only settings that are set or differ from their defaults,
 * and OnDeserialization hooks the restored sub-objects again.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.UltraWinToolbars
{
	public partial class Ribbon
	{
		#region Internal

		internal UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
		}

		internal bool IsDesignMode
		{
			// False when the ribbon has no toolbars manager.
			get { return this.toolbarsManager != null && this.toolbarsManager.IsDesignMode; }
		}

		internal AppearancesManager AppearanceManager
		{
			get
			{
				// Made on first read; GetObjectData tests the field itself, so appearances that
				// were never read are not written.
				if ( this.appearances == null )
					this.appearances = new AppearancesManager();

				return this.appearances;
			}
		}

		internal Ribbon.RibbonMetrics Metrics
		{
			get
			{
				if ( this.metrics == null )
					this.metrics = new Ribbon.RibbonMetrics( this );

				return this.metrics;
			}
		}

		internal bool DrawCaptionAsActive
		{
			get
			{
				Form form = this.toolbarsManager == null ? null : this.toolbarsManager.DockWithinContainer as Form;

				// True only when the container is a Form and is the application's active form; any
				// other container, or none, gives false.
				return form != null && form == Form.ActiveForm;
			}
		}

		internal Infragistics.Win.UltraWinTabs.TabManager TabManager
		{
			get
			{
				if ( this.tabManager == null )
					this.tabManager = new Infragistics.Win.UltraWinTabs.TabManager();

				return this.tabManager;
			}
		}

		// Hides the ribbon when its container is too small for it, and shows it again when the
		// container grows back, if it was hidden for that reason.
		internal void VerifyAutoCollapseState()
		{
			if ( this.toolbarsManager == null || this.toolbarsManager.DockWithinContainer == null )
				return;

			Control container = this.toolbarsManager.DockWithinContainer;
			// A threshold of 0 turns off the check on that side: with a horizontal threshold of
			// 300 and a vertical one of 0, a width of 200 is too small whatever the height.
			int horizontal = this.AutoCollapseThresholdHorizontalResolved;
			int vertical = this.AutoCollapseThresholdVerticalResolved;
			bool tooSmall = ( horizontal != 0 && container.Width < horizontal ) ||
				( vertical != 0 && container.Height < vertical );

			// The flag records that this method did the hiding, so only that hiding is undone.
			// Shrinking from 800 to 200 wide with a threshold of 300 hides the ribbon and sets the
			// flag, and widening back shows it and clears the flag. A ribbon that was already
			// hidden is left hidden.
			if ( tooSmall && this.Visible )
			{
				this.Visible = false;
				this.wasHiddenOnLastContainerExtentChange = true;
			}
			else if ( !tooSmall && this.wasHiddenOnLastContainerExtentChange )
			{
				this.Visible = true;
				this.wasHiddenOnLastContainerExtentChange = false;
			}
		}

		internal void InitializeInheritedContextualTabGroups()
		{
			if ( this.contextualTabGroups == null )
				return;

			// Marks every group as inherited; the has-inherited flag is set inside the loop, so it
			// stays unchanged when the collection is empty.
			for ( int i = 0; i < this.contextualTabGroups.Count; i++ )
			{
				this.contextualTabGroups[ i ].Inherited = true;
				this.hasInheritedContextualTabGroups = true;
			}
		}

		internal void ClearItemWithFocus()
		{
			this.itemWithFocus = null;
		}

		internal void InitializeTabManagerSelectedTab( RibbonTab tab, bool suppressSelectEvents )
		{
			// The earlier value is restored in the finally block, so a nested call or an exception
			// in the setter leaves the flag as it was.
			bool wasSuppressing = this.suppressTabManagerSelectEvents;

			this.suppressTabManagerSelectEvents = suppressSelectEvents;

			try
			{
				this.TabManager.SelectedTabItem = tab;
			}
			finally
			{
				this.suppressTabManagerSelectEvents = wasSuppressing;
			}
		}

		#endregion // Internal

		#region Visible

		/// <summary>
		/// Gets or sets whether the ribbon is shown.
		/// </summary>
		[DefaultValue( DefaultVisible )]
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				// Setting the same value raises no change notification.
				if ( this.visible != value )
				{
					this.visible = value;
					this.NotifyPropChange( PropertyIds.Visible );
				}
			}
		}

		#endregion // Visible

		#region Tabs

		/// <summary>
		/// Gets the <see cref="RibbonTab"/> objects of this <see cref="Ribbon"/>.
		/// </summary>
		public RibbonTabCollection Tabs
		{
			get
			{
				if ( this.tabs == null )
				{
					// Hooked once, on creation, so a tab added through the collection raises the
					// ribbon's change with the collection's change as its trigger.
					this.tabs = new RibbonTabCollection( this );
					this.tabs.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.tabs;
			}
		}

		/// <summary>
		/// Gets or sets the selected tab; a minimized ribbon selects it again when restored.
		/// </summary>
		public RibbonTab SelectedTab
		{
			get { return this.selectedTab; }
			set
			{
				// Stored and notified even when unchanged; the tab manager is told only while the
				// ribbon is not minimized, with its select events suppressed.
				this.selectedTab = value;

				if ( !this.isMinimized )
					this.InitializeTabManagerSelectedTab( value, true );

				this.NotifyPropChange( PropertyIds.SelectedTab );
			}
		}

		/// <summary>
		/// Returns true if the tabs should be serialized in the code gen.
		/// </summary>
		public bool ShouldSerializeTabs()
		{
			return this.tabs != null && this.tabs.Count > 0;
		}

		#endregion // Tabs

		#region Serialization

		/// <summary>
		/// Writes the ribbon's settings for serialization.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		[SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Each entry is written only when it is set or differs from its default, so a reader
			// must treat a missing name as the default.
			if ( this.ShouldSerializeAccessibleDescription() )
				info.AddValue( "AccessibleDescription", this.accessibleDescription );
			if ( this.appearances != null )
				info.AddValue( "Appearances", this.appearances );
			if ( this.autoCollapseThresholdHorizontal != DefaultAutoCollapseThreshold )
				info.AddValue( "AutoCollapseThresholdHorizontal", this.autoCollapseThresholdHorizontal );
			if ( this.autoCollapseThresholdVertical != DefaultAutoCollapseThreshold )
				info.AddValue( "AutoCollapseThresholdVertical", this.autoCollapseThresholdVertical );
			if ( this.caption != null )
				info.AddValue( "Caption", this.caption );
			if ( this.captionInactive != null )
				info.AddValue( "CaptionInactive", this.captionInactive );
			if ( this.ShouldSerializeContextualTabGroups() )
				info.AddValue( "ContextualTabGroups", this.contextualTabGroups );
			if ( this.ShouldSerializeApplicationMenu() )
				info.AddValue( "ApplicationMenu", this.applicationMenu );
			if ( this.applicationMenuButtonImage != null )
				info.AddValue( "ApplicationMenuButtonImage", this.applicationMenuButtonImage );
			if ( this.ShouldSerializeGroupBorderStyle() )
				info.AddValue( "GroupBorderStyle", this.groupBorderStyle );
			if ( this.ShouldSerializeGroupSettings() )
				info.AddValue( "GroupSettings", this.groupSettings );
			if ( this.ShouldSerializeIsMinimized() )
				info.AddValue( "IsMinimized", this.isMinimized );
			if ( this.quickAccessToolbar != null )
				info.AddValue( "QuickAccessToolbar", this.quickAccessToolbar );
			if ( this.selectedTab != null )
				info.AddValue( "SelectedTab", this.selectedTab );
			if ( this.ShouldSerializeTabs() )
				info.AddValue( "Tabs", this.tabs );
			if ( this.tabSettings != null )
				info.AddValue( "TabSettings", this.tabSettings );
			if ( this.visible != DefaultVisible )
				info.AddValue( "Visible", this.visible );

			this.SerializeTag( info );
		}

		/// <summary>
		/// Hooks the restored sub-objects as their getters do.
		/// </summary>
		/// <param name="sender">Not used.</param>
		public void OnDeserialization( object sender )
		{
			// The change event and its handler field are not serialized, so these four sub-objects
			// lose their hook on the round trip; null ones are skipped.
			SubObjectBase[] subObjects = { this.contextualTabGroups, this.applicationMenu, this.groupSettings, this.tabs };

			foreach ( SubObjectBase subObject in subObjects )
			{
				if ( subObject != null )
					subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		#endregion // Serialization

		#region RibbonMetrics

		[Flags]
		internal enum RibbonMetricsFlags
		{
			/// <summary>
			/// Powers of two, so several flags can be combined in one value.
			/// </summary>
			RibbonCaptionChanged = 1,
			GroupBorderStyle = 2,
			RibbonMinimizedChanged = 4
		}

		// Keeps what the ribbon draws from, rebuilt when marked dirty.
		internal class RibbonMetrics
		{
			private Ribbon ribbon;
			private RibbonMetricsFlags dirtyFlags;
			private ParsedFormattedTextValue parsedRibbonCaption;
			private ParsedFormattedTextValue parsedRibbonCaptionInactive;

			internal RibbonMetrics( Ribbon ribbon )
			{
				this.ribbon = ribbon;
			}

			internal void Dirty( RibbonMetricsFlags flags )
			{
				// Flags accumulate until the code that reads them clears its own bit.
				this.dirtyFlags |= flags;
			}

			internal ParsedFormattedTextValue ParsedRibbonCaption
			{
				get
				{
					this.VerifyParsedCaptions();
					return this.parsedRibbonCaption;
				}
			}

			internal ParsedFormattedTextValue ParsedRibbonCaptionInactive
			{
				get
				{
					this.VerifyParsedCaptions();
					return this.parsedRibbonCaptionInactive;
				}
			}

			// Reading DockWithinContainerCaption replaces the text it is compared with, so that
			// text is taken first.
			private void VerifyParsedCaptions()
			{
				string lastText = this.ribbon.lastDockWithinContainerText;

				if ( this.parsedRibbonCaption == null ||
					( this.dirtyFlags & RibbonMetricsFlags.RibbonCaptionChanged ) != 0 ||
					this.ribbon.DockWithinContainerCaption != lastText )
				{
					this.parsedRibbonCaption = new ParsedFormattedTextValue( this.ribbon.CaptionActiveResolved );
					this.parsedRibbonCaptionInactive = new ParsedFormattedTextValue( this.ribbon.CaptionInactiveResolved );
					// Only the caption bit is cleared: a mask of 5, caption and minimized, becomes
					// 4.
					this.dirtyFlags &= ~RibbonMetricsFlags.RibbonCaptionChanged;
				}
			}
		}

		#endregion // RibbonMetrics
	}
}
