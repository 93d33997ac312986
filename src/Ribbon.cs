using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <remarks>
	/// <para class="body">Represents a Ribbon control in the UltraWinToolbars.</para>
	/// <para class="body">The UltraWinToolbars Ribbon component allows you to create 
	/// Office 2007 Ribbons. Through a toolbars tree object model that looks
	/// and interacts with the other UltraWinToolbars tools, you can easily programmatically
	/// create complex and sophisticated ribbons(e.g., contextual tabs, galleries, 
	/// application menu, drop-down controls), yet while using a familiar
	/// object model.</para>
	/// </remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public partial class Ribbon : SubObjectBase, IKeyTipContainer, ISerializable, IDeserializationCallback
	{
		#region Private Variables

		#region Ribbon private vars

		private const string DefaultCaption = null;
		private const bool DefaultIsMinimized = false;
		private const bool DefaultVisible = false;
		internal const DockedPosition RibbonDockedPosition = DockedPosition.Top;
		internal const int GroupPaddingVertical = 1;
		internal const int GroupPaddingHorizontal = 1;
		internal const int PreDialogBoxLauncherPadding = 2;
		internal const RibbonLayoutItemDirection NoDirection = (RibbonLayoutItemDirection)(-1);
        private const int OfficeAutoCollapseThresholdVertical = 250;
        private const int OfficeAutoCollapseThresholdHorizontal = 300;
        private const int DefaultAutoCollapseThreshold = -1;

		private const int CaptionAreaAppearanceIndex = 2;
		private const int CaptionAreaActiveAppearanceIndex = 3;

		private ContextualTabGroupCollection contextualTabGroups;

		private ApplicationMenu applicationMenu;
		private QuickAccessToolbar quickAccessToolbar;

		private string caption = null;
		private string captionInactive = null;

		private RibbonGroupSettings groupSettings;
		private bool isMinimized = false;

		private RibbonTabCollection tabs;

		private RibbonTabSettings tabSettings;

		private Infragistics.Win.UIElementBorderStyle groupBorderStyle;
		private System.Drawing.Image applicationMenuButtonImage;

		private bool visible = false;
        
		private NonInheritedRibbonTabs nonInheritedRibbonTabs;
		private NonInheritedContextualTabGroups nonInheritedContextualTabGroups;
        private int autoCollapseThresholdVertical = DefaultAutoCollapseThreshold;
        private int autoCollapseThresholdHorizontal = DefaultAutoCollapseThreshold;

		#endregion // Ribbon private vars

		private Ribbon.RibbonMetrics metrics;

		private UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.UltraWinTabs.ITabProvider tabProvider;
		private Infragistics.Win.UltraWinTabs.TabManager tabManager;
		private RibbonTab selectedTab;
		private Infragistics.Win.AppearancesManager appearances;

		// Used to close the ribbon tab dropdown.
		// 
		private RibbonTabMenuAgent tabMenuAgent;

		private RibbonTab designerAddTab;

		private string accessibleDescription = null;
		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		// Accessibility Objects.
		System.Windows.Forms.AccessibleObject ribbonCaptionAreaAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonCaptionMinimizeButtonAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonCaptionMaximizeButtonAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonCaptionCloseButtonAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonTabItemAreaAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonGroupAreaAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonTabPagerButtonLeftAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonTabPagerButtonRightAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonGroupAreaPagerButtonLeftAccessibilityObject = null;
		System.Windows.Forms.AccessibleObject ribbonGroupAreaPagerButtonRightAccessibilityObject = null;

		private RibbonTabItemToolbar tabItemToolbar;

		private RibbonPagerAreaUIElement.ScrollPositionCallback scrollPositionChangedCallback;
		private RibbonPagerAreaUIElement.ScrollPositionCallback tabItemAreaScrolledCallback;
		private int tabItemAreaScrollPos;

		private bool isSettingSelectingTab = false;

		private RibbonItem itemWithFocus;

		private KeyTipManager keyTipManager;

		private int lastRibbonContainerExtent = -1;

        // Used to keep track of Ribbon.Visible changes that happend as a result of
        // the dock area being too small.  When the ribbon container grows back 
        // this flag is used to know if the ribbon should be made visible again.
        //
        private bool wasHiddenOnLastContainerExtentChange = false;
        
        private bool hasInheritedTabs;
		private bool hasInheritedContextualTabGroups;

		// Flag for suppressing tabManager's selectedTab changes at appropriate places.
		// 
		private bool suppressTabManagerSelectEvents = false;

        private bool refreshingDockAreaSize = false;

		private Infragistics.Win.SplitMonitorAction pendingDropDownSplitMonitorAction = Infragistics.Win.SplitMonitorAction.None;

		#endregion // Private Variables

		#region Infragistics Internal

        #region DockWithinContainerCaption

        // Stores the last returned value, used to verify whether or not a re-measurement of the caption is required
        private string lastDockWithinContainerText = null;

        /// <summary>
        /// Retrieve the caption of the form that ultratoolbarsmanager is docked within,
        /// or an empty string if it isn't.
        /// </summary>
        internal string DockWithinContainerCaption
        {
            get
            {
                // Starts as empty so that the result is empty rather than null when no host form
                // applies, and the fallback in the resolved captions ends with a string.
                string dockWithinContainerText = string.Empty;
                
                if (this.toolbarsManager != null &&
                    this.toolbarsManager.DockWithinContainer != null)
                {
                    Form formContainer = this.toolbarsManager.DockWithinContainer as Form;

                    if (this.toolbarsManager.IsDesignMode &&
                        formContainer != null &&
                        this.toolbarsManager.FormDisplayStyle != FormDisplayStyle.MdiChild)
                    {
                        // At design time the Text value is read through the type descriptor rather
                        // than Form.Text, so that the designer's view of the property is used.
                        PropertyDescriptor prop = TypeDescriptor.GetProperties(this.toolbarsManager.DockWithinContainer)["Text"];

                        // The descriptor's value is cast with "as", so a non-string Text value
                        // yields null here rather than an exception.
                        if (prop != null)
                            dockWithinContainerText = prop.GetValue(this.toolbarsManager.DockWithinContainer) as string;
                    }
                    else if (this.toolbarsManager.IsFormRounded &&
                        formContainer != null)
                    {
                        // A maximized MDI child gets no caption text here, even on a rounded form.
                        if (!formContainer.IsMdiChild || formContainer.WindowState != FormWindowState.Maximized)
                            dockWithinContainerText = this.toolbarsManager.DockWithinContainer.Text;
                    }
                }

                // Cached on every read, including empty results, so later code can compare against
                // it to tell whether the caption needs measuring again.
                this.lastDockWithinContainerText = dockWithinContainerText;

                return dockWithinContainerText;
            }
        }
		
        /// <summary>
        /// Returns the current caption's ParsedFormattedTextValue
        /// </summary>
        internal ParsedFormattedTextValue CurrentCaptionValue
        {
            get
            {
                // DrawCaptionAsActive picks which parsed caption is drawn, the active one or the
                // inactive one.
                if (DrawCaptionAsActive)
                {
                    return this.Metrics.ParsedRibbonCaption;
                }
                else
                {
                    return this.Metrics.ParsedRibbonCaptionInactive;
                }
            }
        }

        #region CaptionResolved methods

        internal string CaptionActiveResolved
        {
            get
            {
				// Fallback order: an explicit active caption wins, then the inactive caption, then
				// the host form's text, so setting only one of the two captions shows it in both
				// states.
				return this.caption ?? this.captionInactive ?? this.DockWithinContainerCaption;
            }
        }

        internal string CaptionInactiveResolved
        {
            get
            {
				// Mirror of CaptionActiveResolved with the inactive caption tried first; with
				// neither caption set, both states show the host form's text.
				return this.captionInactive ?? this.caption ?? this.DockWithinContainerCaption;
            }
        }
        #endregion //CaptionResolved methods
		
		#endregion // DockWithinContainerCaption

		#endregion // Infragistics Internal

		#region Constructor

		internal Ribbon( UltraToolbarsManager toolbarsManager )
		{
			this.toolbarsManager = toolbarsManager;
		}

		#region Serialization Ctor
		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		protected Ribbon( SerializationInfo info, StreamingContext context )
		{
			// The constructor walks every entry instead of looking names up, so missing names keep
			// their field initializer and unknown names are skipped, and older or newer streams
			// still load.
			SerializationEntry entry;

			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext( ) )
			{
				entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "AccessibleDescription":					this.accessibleDescription = (string)Utils.DeserializeProperty( entry, typeof( string ), this.accessibleDescription ); break;
					case "Appearances":								this.appearances = (AppearancesManager)Utils.DeserializeProperty( entry, typeof( AppearancesManager ), this.appearances ); break;
					case "AutoCollapseThresholdHorizontal":			this.autoCollapseThresholdHorizontal = (int)Utils.DeserializeProperty( entry, typeof( int ), this.autoCollapseThresholdHorizontal ); break;
					case "AutoCollapseThresholdVertical":			this.autoCollapseThresholdVertical = (int)Utils.DeserializeProperty(entry, typeof(int), this.autoCollapseThresholdVertical); break;
					case "Caption":									this.caption = (string)Utils.DeserializeProperty( entry, typeof( string ), this.caption ); break;
					case "CaptionInactive":							this.captionInactive = (string)Utils.DeserializeProperty( entry, typeof( string ), this.captionInactive ); break;
					case "ContextualTabGroups":						this.contextualTabGroups = (ContextualTabGroupCollection)Utils.DeserializeProperty( entry, typeof( ContextualTabGroupCollection ), this.contextualTabGroups ); break;
					case "ApplicationMenu":							this.applicationMenu = (ApplicationMenu)Utils.DeserializeProperty( entry, typeof( ApplicationMenu ), this.applicationMenu ); break;
					case "ApplicationMenuButtonImage":				this.applicationMenuButtonImage = (System.Drawing.Image)Utils.DeserializeProperty( entry, typeof( System.Drawing.Image ), this.applicationMenuButtonImage ); break;
					case "GroupBorderStyle":						this.groupBorderStyle= (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof( UIElementBorderStyle ), this.groupBorderStyle ); break;
					case "GroupSettings":							this.groupSettings = (RibbonGroupSettings)Utils.DeserializeProperty( entry, typeof( RibbonGroupSettings ), this.groupSettings ); break;
					case "IsMinimized":								this.isMinimized = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.isMinimized ); break;
					case "QuickAccessToolbar":						this.quickAccessToolbar = (QuickAccessToolbar)Utils.DeserializeProperty( entry, typeof( QuickAccessToolbar ), this.quickAccessToolbar ); break;
					// The selected tab is restored as a stored reference; it is not checked here
					// against the restored Tabs collection.
					case "SelectedTab":								this.selectedTab = (RibbonTab)Utils.DeserializeProperty( entry, typeof( RibbonTab ), this.selectedTab ); break;
					case "Tabs":									this.tabs = (RibbonTabCollection)Utils.DeserializeProperty( entry, typeof( RibbonTabCollection ), this.tabs ); break;
					case "TabSettings":								this.tabSettings = (RibbonTabSettings)Utils.DeserializeProperty( entry, typeof( RibbonTabSettings ), this.tabSettings ); break;
					case "Visible":									this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible ); break;
					// Tag goes through DeserializeTag instead of a field assignment, since its
					// type is not fixed.
					case "Tag":										this.DeserializeTag( entry ); break;
				}
			}
		}
		#endregion Serialization Ctor

		#endregion  // Constructor

        #region Properties

        #region Public Instance Properties

		#region Accessibility

		/// <summary>
		/// Returns or sets the description that will be reported by accessiblity tools (such as Microsoft Narrator).
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gets or sets a string that describes the Ribbon for use by accessibility 
		/// client applications. Use this property to set a value that can be passed to client applications, 
		/// such as the Microsoft Active Accessibility screen review utility.
		/// </para>
		/// <para class="body">
		/// Since accessibility tools do not typically examine the contents of user interface elements of this control, 
		/// providing the Ribbon with a description allows the user to understand its purpose.
		/// </para>
		/// </remarks>
		[LocalizedCategory( "LC_Accessibility" )]
		[LocalizedDescription("LD_Ribbon_P_AccessibleDescription")]
		public string AccessibleDescription
		{
			get
			{
				return this.accessibleDescription;
			}

			set
			{
				// Only a real change raises a notification; setting the same string again is a
				// no-op.
				if ( value != this.accessibleDescription )
				{
					this.accessibleDescription = value;
					// The change is reported under the AccessibleName id, not a separate
					// description id.
					this.NotifyPropChange( PropertyIds.AccessibleName );
				}
			}
		}

		/// <summary>
		/// Determines whether the <see cref="AccessibleDescription"/> should be serialized to code.
		/// </summary>
		/// <returns>Returns true if the value of the <see cref="AccessibleDescription"/> property is not null or an empty string.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeAccessibleDescription()
		{
			// An empty string is treated like null, so it is not written to designer code.
			return null != this.accessibleDescription && this.accessibleDescription.Length > 0;
		}

		/// <summary>
		/// Resets the value of the <see cref="AccessibleDescription"/> property to null.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAccessibleDescription()
		{
			this.AccessibleDescription = null;
		}

		/// <summary>
		/// Accessibility object for this Ribbon.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public System.Windows.Forms.AccessibleObject AccessibilityObject
		{
			get
			{
				if ( null == this.accessibleObject )
				{
					// When a toolbars manager exists, the manager makes the object; either way it
					// is cached, so every read returns the same object.
					if ( null != this.ToolbarsManager )
						this.accessibleObject = this.ToolbarsManager.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new RibbonAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}

		#endregion // Accessibility

		#region AutoCollapse

		/// <summary>
		/// Gets or sets the threshold the <see cref="Ribbon"/> will auto-collapse when the long size of it's loaded docked area drops below it's value.
		/// </summary>
		/// <remarks>
		/// <para class="body">Setting the property to 0 will turn the auto-collapse feature off.</para>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdHorizontal")]
        [LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultAutoCollapseThreshold)]
        public int AutoCollapseThresholdHorizontal
        {
            get { return this.autoCollapseThresholdHorizontal; }

            set
            {
				if (value != this.autoCollapseThresholdHorizontal)
				{
					// -1 is the lowest value allowed. It means "not set" and lets the resolved
					// property choose; 0 turns auto-collapse off.
					if (value < DefaultAutoCollapseThreshold)
						throw new ArgumentOutOfRangeException(SR.GetString("Ribbon_MinimumThreshold_Exception"));
                    
					// While the manager enforces Office 2007 resolution, the only values accepted
					// are the Office threshold (300) and the unset value (-1); anything else
					// throws.
					if ( value != OfficeAutoCollapseThresholdHorizontal &&
						value != DefaultAutoCollapseThreshold &&
                        this.toolbarsManager != null &&
                        this.toolbarsManager.EnforceOffice2007Resolution )
                    {
                        throw new InvalidOperationException(SR.GetString("CannotChangeAutoThresholdWhenCompatibilityIsEnabled"));                        
                    }
                        
                    // The field is stored before VerifyAutoCollapseState runs, so the check sees
                    // the new threshold.
                    this.autoCollapseThresholdHorizontal = value;

                    this.VerifyAutoCollapseState();
                    this.NotifyPropChange(PropertyIds.AutoCollapseThresholdHorizontal);
                }
            }
        }
		
		#region AutoCollapseThresholdHorizontalResolved
		/// <summary>
		/// Gets the resolved value of the <see cref="AutoCollapseThresholdHorizontal"/> property.
		/// </summary>
		/// <value>
		/// <para class="body">A positive integer will be returned, provided that the AutoCollapseThresholdHorizontal property has been set explictly, 
		/// or the ToolbarsManage.DockWithinContainer property contains a form.  If neither of these conditions are met, 
		/// 0, or inactive, will be returned.</para>
		/// </value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AutoCollapseThresholdHorizontalResolved
		{
			get
			{
				// Only a Form as the dock-within container enables the Office thresholds; any
				// other container, or no manager, gives 0 unless a value was set explicitly.
				bool formIsDockWithinContainer = this.ToolbarsManager != null && this.ToolbarsManager.DockWithinContainer is Form;
				bool useOfficeResolution = formIsDockWithinContainer && this.toolbarsManager.EnforceOffice2007Resolution;

				// Order matters. Enforced Office resolution overrides even an explicit value.
				// Example: explicit 500 with enforcement on a form gives 300. Without enforcement
				// it gives 500. Left at -1 on a form it gives 300. With no form it gives 0.
				if ( useOfficeResolution )
					return OfficeAutoCollapseThresholdHorizontal;
				else if (this.autoCollapseThresholdHorizontal != DefaultAutoCollapseThreshold)
					return this.autoCollapseThresholdHorizontal;
                else if (formIsDockWithinContainer)
					return OfficeAutoCollapseThresholdHorizontal;
				else
					return 0;
				 
			}
		}
		#endregion // AutoCollapseThresholdHorizontalResolved

		/// <summary>
		/// Gets or sets the threshold the <see cref="Ribbon"/> will auto-collapse when the short size of it's loaded docked area drops below it's value.
		/// </summary>
		/// <remarks>
		/// <para class="body">Setting the property to 0 will turn the auto-collapse feature off.</para>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdVertical")]
        [LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultAutoCollapseThreshold)]
        public int AutoCollapseThresholdVertical
        {
            get{ return this.autoCollapseThresholdVertical; }

            set
            {
				if (value != this.autoCollapseThresholdVertical)
				{
					// The same rule as the horizontal setter: -1 is the floor, and 0 disables the
					// feature.
					if (value < DefaultAutoCollapseThreshold)
						throw new ArgumentOutOfRangeException(SR.GetString("Ribbon_MinimumThreshold_Exception"));                    
                    
                    // While Office 2007 resolution is enforced, the only values accepted are 250
                    // and -1.
                    if ( value != OfficeAutoCollapseThresholdVertical &&
						value != DefaultAutoCollapseThreshold &&
                        this.toolbarsManager != null &&
                        this.toolbarsManager.EnforceOffice2007Resolution )
                    {
                        throw new InvalidOperationException(SR.GetString("CannotChangeAutoThresholdWhenCompatibilityIsEnabled"));
                    }
                    
                    this.autoCollapseThresholdVertical = value;

                    this.VerifyAutoCollapseState();
                    this.NotifyPropChange(PropertyIds.AutoCollapseThresholdVertical);
                }
            }
        }
		
		#region AutoCollapseThresholdVerticalResolved
		/// <summary>
		/// Gets the resolved value of the <see cref="AutoCollapseThresholdVertical"/> property.
		/// </summary>
		/// <value>
		/// <para class="body">A positive integer will be returned, provided that the AutoCollapseThresholdVertical property has been set explictly, 
		/// or the ToolbarsManage.DockWithinContainer property contains a form.  If neither of these conditions are met, 
		/// 0, or inactive, will be returned.</para>
		/// </value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int AutoCollapseThresholdVerticalResolved
		{
			get
			{
				bool formIsDockWithinContainer = this.ToolbarsManager != null && this.ToolbarsManager.DockWithinContainer is Form;
				bool useOfficeResolution = formIsDockWithinContainer && this.toolbarsManager.EnforceOffice2007Resolution;

				// Same precedence as the horizontal value, using 250. Example: -1 on a form gives
				// 250, and -1 with no form gives 0.
				if ( useOfficeResolution )
					return OfficeAutoCollapseThresholdVertical;
				else if (this.autoCollapseThresholdVertical != DefaultAutoCollapseThreshold)
					return this.autoCollapseThresholdVertical;
                else if (formIsDockWithinContainer)
					return OfficeAutoCollapseThresholdVertical;
				else
					return 0;
				 
			}
		}
		#endregion // AutoCollapseThresholdVerticalResolved
		#endregion // AutoCollapse

        #region Caption
		/// <summary>
		/// Gets or sets the text that appears in the title bar if the form metrics indicate the form is activated.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_Caption")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultCaption)]
		[Editor( "Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Infragistics.Win.v6.3.Design, Version=6.3.20063.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( System.Drawing.Design.UITypeEditor ) )]
        public string Caption
        {
            get
            {
                return this.caption;
            }

            set
            {
                if (value != this.caption)
                {
                    this.caption = value;
                    // Marking the caption metrics dirty makes the parsed caption be rebuilt before
                    // the next layout. The inactive setter does the same, since either value can
                    // feed both resolved captions.
                    this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged);
                    this.NotifyPropChange(PropertyIds.Caption);
                }
            }
        }

		/// <summary>
		/// Gets or sets the text that appears in the title bar of the form if if the form is not currently activated.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_CaptionInactive")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultCaption)]
		[Editor( "Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Infragistics.Win.v6.3.Design, Version=6.3.20063.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof( System.Drawing.Design.UITypeEditor ) )]
		public string CaptionInactive
		{
			get
			{
				return this.captionInactive;
			}

			set
			{
				if ( value != this.captionInactive )
				{
					this.captionInactive = value;
                    this.Metrics.Dirty(Ribbon.RibbonMetricsFlags.RibbonCaptionChanged);
					this.NotifyPropChange( PropertyIds.CaptionInactive );
				}
			}
		}
		#endregion // Caption

		#region CaptionAreaAppearance
		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object for the caption area.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Infragistics.Win.AppearanceBase CaptionAreaAppearance
		{
			// Index 2 is the inactive caption area appearance, and index 3 is the active one.
			// These slot numbers must stay stable, because serialized appearance data is stored by
			// index.
			get { return this.AppearanceManager.GetAppearance( CaptionAreaAppearanceIndex ); }
			set { this.AppearanceManager.SetAppearance( CaptionAreaAppearanceIndex, value ); }
		}

		/// <summary>
		/// Indicates if the appearance has been created
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasCaptionAreaAppearance
		{
			get { return this.AppearanceManager.HasAppearance( CaptionAreaAppearanceIndex ); }
		}

		/// <summary>
		/// Indicates if the appearance should be serialized or not
		/// </summary>
		/// <returns>Returns whether or not the appearance should be serialized.</returns>
		protected bool ShouldSerializeCaptionAreaAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( CaptionAreaAppearanceIndex );
		}

		/// <summary>
		/// Resets the appearance
		/// </summary>
		public void ResetCaptionAreaAppearance()
		{
			this.AppearanceManager.ResetAppearance( CaptionAreaAppearanceIndex );
		}
		#endregion // CaptionAreaAppearance

		#region CaptionAreaActiveAppearance
		/// <summary>
		/// Returns or sets the <see cref="AppearanceBase"/> object for the caption area when the form is activated.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaActiveAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Infragistics.Win.AppearanceBase CaptionAreaActiveAppearance
		{
			get { return this.AppearanceManager.GetAppearance( CaptionAreaActiveAppearanceIndex ); }
			set { this.AppearanceManager.SetAppearance( CaptionAreaActiveAppearanceIndex, value ); }
		}

		/// <summary>
		/// Indicates if the appearance has been created
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCaptionAreaActiveAppearance
		{
			get { return this.AppearanceManager.HasAppearance( CaptionAreaActiveAppearanceIndex ); }
		}

		/// <summary>
		/// Indicates if the appearance should be serialized or not
		/// </summary>
		/// <returns>Returns whether or not the appearance should be serialized.</returns>
		protected bool ShouldSerializeCaptionAreaActiveAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance( CaptionAreaActiveAppearanceIndex );
		}

		/// <summary>
		/// Resets the appearance
		/// </summary>
		public void ResetCaptionAreaActiveAppearance()
		{
			this.AppearanceManager.ResetAppearance( CaptionAreaActiveAppearanceIndex );
		}
		#endregion // CaptionAreaActiveAppearance

		#region ContextualTabGroups

		/// <summary>
		///  Gets the <see cref="ContextualTabGroup"/> objects that are contained in this <see cref="Ribbon"/> 
		/// </summary>
		/// <value>
		/// Specifies the collection objects contained in the object.</value>
		/// <remarks>
		/// <p class="body">
		/// This property returns an instance of the <see cref="ContextualTabGroupCollection"/> 
		/// which represents a collection of all the <see cref="ContextualTabGroup"/> objects contained in the <see cref="Ribbon"/> .
		/// </p>
		/// </remarks>
        [LocalizedDescription("LD_Ribbon_P_ContextualTabGroups")]
		[ 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        LocalizedCategory("LC_Appearance")
		]
		public ContextualTabGroupCollection ContextualTabGroups
		{
			get
			{
				if ( this.contextualTabGroups == null )
				{
					this.contextualTabGroups = new ContextualTabGroupCollection( this );

					// Hooked up only once, when the collection is created, so changes inside the
					// groups reach this ribbon's notification path.
					this.contextualTabGroups.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.contextualTabGroups;
			}
		}

		/// <summary>
		/// Returns true if the contextual tab groups should be serialized in the code gen.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeContextualTabGroups( )
		{
			return ( null != this.contextualTabGroups && this.contextualTabGroups.Count > 0 );
		}

		/// <summary>
		/// Clears the contextual tab groups.
		/// </summary>
		public void ResetContextualTabGroups( )
		{
			// With inherited groups at design time, only locally added groups are removed. The
			// loop runs backwards so RemoveAt does not shift indexes it has yet to visit.
			if ( this.IsDesignMode && this.hasInheritedContextualTabGroups == true )
			{
				for ( int i = this.contextualTabGroups.Count - 1; i >= 0; i-- )
				{
					if ( this.contextualTabGroups[ i ].Inherited == false )
						this.contextualTabGroups.RemoveAt( i );
				}
			}
			else if ( this.contextualTabGroups != null )
				this.contextualTabGroups.Clear( );
		}

		#endregion // ContextualTabGroups

		#region ApplicationMenu
		/// <summary>
		/// Gets a reference to the <see cref="ApplicationMenu"/> instance.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the <see cref="ApplicationMenu"/> class to control various settings and appearances of the Office Button menu window region and the tools that reside within.</para>
		/// </remarks>
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenu")]
        [LocalizedCategory("LC_Behavior")]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		public ApplicationMenu ApplicationMenu
        {
            get
            {
                if (null == this.applicationMenu)
                {
                    this.applicationMenu = new ApplicationMenu(this);
                    this.applicationMenu.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.applicationMenu;
            }
        }

        /// <summary>
		/// Returns true if the ApplicationMenu needs to be serialized.
		/// </summary>
		/// <returns>True if the ApplicationMenu .ShouldSerialize() returns true.</returns>
		public bool ShouldSerializeApplicationMenu()
		{
			// HasApplicationMenu is checked first so that asking whether to serialize does not
			// create the menu.
			return this.HasApplicationMenu && this.applicationMenu.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ApplicationMenu
		/// </summary>
        public void ResetApplicationMenu()
        {
            // Resetting does not create the menu if it was never accessed.
            if (this.HasApplicationMenu)
                this.ApplicationMenu.Reset();
        }

		internal bool HasApplicationMenu { get { return this.applicationMenu != null; } }
        #endregion // ApplicationMenu

		#region ApplicationMenuButtonImage
		/// <summary>
		/// Determines the image to appear in the Application button.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenuButtonImage")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(null)]
		[ Editor( typeof( Infragistics.Win.Design.ImageEditorEx ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
		public System.Drawing.Image ApplicationMenuButtonImage
		{
			get { return this.applicationMenuButtonImage; }
			set 
			{
				if ( value != this.applicationMenuButtonImage )
				{
					this.applicationMenuButtonImage = value;
                    this.NotifyPropChange(PropertyIds.ApplicationMenuButtonImage);
				}
			}
		}
		#endregion ApplicationMenuButtonImage

		#region Group Properties

		#region GroupBorderStyle

		/// <summary>
		/// Gets or sets the style of the border of RibbonGroup items.
		/// </summary>
		/// <remarks>
		/// <para class="body">Bordering mode of the <see cref="RibbonGroup"/> determined by this property.</para>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_Ribbon_P_GroupBorderStyle")]
		public Infragistics.Win.UIElementBorderStyle GroupBorderStyle
		{
			get { return this.groupBorderStyle; }
			set 
			{ 
				if ( this.groupBorderStyle != value )
				{
					this.groupBorderStyle = value;
					this.Metrics.Dirty(RibbonMetricsFlags.GroupBorderStyle);
                    this.NotifyPropChange(PropertyIds.GroupBorderStyle);
				}
			}
		}

		/// <summary>
		/// Returns true if the group border style should be serialized in the code gen.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeGroupBorderStyle( )
		{
			return this.groupBorderStyle != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets the GroupBorderStyle to Default.
		/// </summary>
		public void ResetGroupBorderStyle( )
		{
			// Goes through the setter, so the metrics are dirtied and the change is notified.
			this.GroupBorderStyle = UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resolves the border style of RibbonGroup items
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable(false)]
		public Infragistics.Win.UIElementBorderStyle GroupBorderStyleResolved
		{
			get
			{
				Infragistics.Win.UIElementBorderStyle groupBorderStyle = this.groupBorderStyle;

				// Default is turned into a style based on the manager's resolved style. A style
				// outside these cases leaves Default. ToolbarsManager must not be null here.
				if ( groupBorderStyle == UIElementBorderStyle.Default )
				{
					switch ( this.ToolbarsManager.StyleResolved )
					{
						case ToolbarStyle.Office2007:
							groupBorderStyle = UIElementBorderStyle.Rounded4;
							break;
						case ToolbarStyle.Office2003:
							groupBorderStyle = UIElementBorderStyle.Rounded1Etched;
							break;
						case ToolbarStyle.VisualStudio2005:
							groupBorderStyle = UIElementBorderStyle.Rounded1Etched;
							break;
						case ToolbarStyle.OfficeXP:
							groupBorderStyle = UIElementBorderStyle.Rounded1;
							break;
						case ToolbarStyle.Office2000:
							groupBorderStyle = UIElementBorderStyle.RaisedSoft;
							break;
					}
				}

				return groupBorderStyle;
			}

		}
		#endregion // GroupBorderStyle

		#region GroupSettings
		/// <summary>
		/// Gets or sets the settings for the group that are inherited by group items. 
		/// </summary>
		[  
		LocalizedDescription("LD_Ribbon_P_GroupSettings"),
		LocalizedCategory( "LC_Behavior" ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		]
		public RibbonGroupSettings GroupSettings
		{
			get 
			{ 
				if ( this.groupSettings == null )
				{
					this.groupSettings = new RibbonGroupSettings(this);
					this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.groupSettings; 
			}
		}

		/// <summary>
		/// Indicates if the group settings have been created.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasGroupSettings
		{
			get { return this.groupSettings != null; }
		}

		/// <summary>
		/// Returns true if the group settings should be serialized in the code gen.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeGroupSettings( )
		{
			return this.groupSettings != null && this.groupSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the group settings.
		/// </summary>
		public void ResetGroupSettings( )
		{
			if ( this.groupSettings != null )
			{
				this.groupSettings.Reset();
			}
		}
		#endregion // GroupSettings

		#endregion // Group Properties

		#region IsMinimized
        /// <summary>
		/// Gets or sets if the <see cref="Ribbon"/> is 'frozen' as minimized or not.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_IsMinimized")]
        [LocalizedCategory("LC_Behavior")]
		public bool IsMinimized
		{
			get
			{
				return this.isMinimized;
			}
			set
			{
				// Skipping same-value assignments avoids tearing down the tab selection and focus
				// for nothing.
				if ( this.isMinimized != value )
				{
					// Exit edit mode if the minimized state is being changed to true. Otherwise
					// an editor inside the ribbon being edited would still be visible.
					// 
					if ( value && null != this.ToolbarsManager && !this.ToolbarsManager.ExitEditMode( ) )
						return;

					// The flag is set before the metrics and focus updates below so that they see
					// the new state.
					this.isMinimized = value;
					
					this.Metrics.Dirty( Ribbon.RibbonMetricsFlags.RibbonMinimizedChanged );
					this.ClearItemWithFocus( );					

					if ( this.isMinimized )
					{
						// Clearing the active tool and capture keeps a hidden tool from holding
						// the mouse or focus while the ribbon is collapsed.
						this.ToolbarsManager.InternalSetActiveTool( null, false, true );
						this.ToolbarsManager.ToolOwnerWithCapture = null;

						// We should also deselect the tab
						// 
						this.InitializeTabManagerSelectedTab( null, true );
					}
					else
					{
						if ( null != this.tabMenuAgent && this.tabMenuAgent.IsOpen )
						{
							// A tab drop-down opened while minimized is closed before the ribbon
							// expands, so it does not overlap the restored groups.
							this.tabMenuAgent.CloseDropDown( false );
						}

						// Even when the ribbon gets maximized back, we should activate the
						// last selected tab.
						// 
						if ( this.TabManager.SelectedTabItem != this.selectedTab )
							this.InitializeTabManagerSelectedTab( this.selectedTab, true );
					}

					this.NotifyPropChange( PropertyIds.IsMinimized );
				}
			}
		}

		/// <summary>
		/// Returns true if the minimized state should be serialized in the code gen.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeIsMinimized( )
		{
			// At design time under enforced Office resolution, minimized is never written, because
			// auto-collapse controls it there.
			return false != this.isMinimized && ( ! this.IsDesignMode || null == this.ToolbarsManager || ! this.ToolbarsManager.EnforceOffice2007Resolution );
		}

		/// <summary>
		/// Resets the IsMinimized to its default value (false)
		/// </summary>
		public void ResetIsMinimized( )
		{
			// This goes through the property, unlike some other resets, so the edit-mode, focus
			// and tab handling all run.
			this.IsMinimized = false;
		}
		#endregion // IsMinimized

		#region NonInheritedContextualTabGroups

		/// <excludeFromDocs/>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public NonInheritedContextualTabGroups NonInheritedContextualTabGroups
		{
			get
			{
				if ( this.nonInheritedContextualTabGroups == null )
					this.nonInheritedContextualTabGroups = new NonInheritedContextualTabGroups( this.ContextualTabGroups );

				return this.nonInheritedContextualTabGroups;
			}
		}

		/// <summary>
		/// Returns true if the NonInheritedContextualTabGroups should be serialized in the code gen.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeNonInheritedContextualTabGroups( )
		{
			// Tied to ShouldSerializeTabs, so contextual groups are written as non-inherited
			// groups only when tabs are written too.
			return this.ShouldSerializeTabs() && this.NonInheritedContextualTabGroups.Count > 0;
		}

		/// <summary>
		/// Clears the NonInheritedContextualTabGroups.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetNonInheritedContextualTabGroups( )
		{
			this.NonInheritedContextualTabGroups.Clear( );
		}
		#endregion NonInheritedContextualTabGroups
      #endregion //Public Instance Properties
        #endregion //Properties
	}
}
