using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The component that owns the toolbars and the ribbon of a form.
	/// </summary>
	public class UltraToolbarsManager : Component
	{
		#region Private Variables

		private Ribbon ribbon;
		private ContainerControl dockWithinContainer;
		private FormDisplayStyle formDisplayStyle = FormDisplayStyle.Default;
		private bool enforceOffice2007Resolution = false;
		private ToolbarStyle style = ToolbarStyle.Default;
		private object activeTool;
		private object toolOwnerWithCapture;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Creates a toolbars manager.
		/// </summary>
		public UltraToolbarsManager()
		{
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets the ribbon, made on first use.
		/// </summary>
		public Ribbon Ribbon
		{
			get
			{
				if ( this.ribbon == null )
					this.ribbon = new Ribbon( this );

				return this.ribbon;
			}
		}

		/// <summary>
		/// Gets or sets the container that the toolbars dock within.
		/// </summary>
		[DefaultValue( null )]
		public ContainerControl DockWithinContainer
		{
			get { return this.dockWithinContainer; }
			set
			{
				if ( this.dockWithinContainer != null )
					this.dockWithinContainer.SizeChanged -= new EventHandler( this.OnDockWithinContainerSizeChanged );

				this.dockWithinContainer = value;

				if ( this.dockWithinContainer != null )
					this.dockWithinContainer.SizeChanged += new EventHandler( this.OnDockWithinContainerSizeChanged );
			}
		}

		/// <summary>
		/// Gets or sets how the form that holds the toolbars is shown.
		/// </summary>
		[DefaultValue( FormDisplayStyle.Default )]
		public FormDisplayStyle FormDisplayStyle
		{
			get { return this.formDisplayStyle; }
			set { this.formDisplayStyle = value; }
		}

		/// <summary>
		/// Gets or sets whether the ribbon keeps the Office 2007 auto-collapse thresholds.
		/// </summary>
		[DefaultValue( false )]
		public bool EnforceOffice2007Resolution
		{
			get { return this.enforceOffice2007Resolution; }
			set { this.enforceOffice2007Resolution = value; }
		}

		/// <summary>
		/// Gets or sets the look of the toolbars.
		/// </summary>
		[DefaultValue( ToolbarStyle.Default )]
		public ToolbarStyle Style
		{
			get { return this.style; }
			set { this.style = value; }
		}

		/// <summary>
		/// Gets or sets the component's site. Contextual tab groups that the ribbon holds when a
		/// design-time site is set came from a base form's code, and are marked as inherited.
		/// </summary>
		public override ISite Site
		{
			get { return base.Site; }
			set
			{
				base.Site = value;

				if ( value != null && value.DesignMode && this.ribbon != null )
					this.ribbon.InitializeInheritedContextualTabGroups();
			}
		}

		#endregion // Public Properties

		#region Internal

		// The ribbon is the Office 2007 look, so Default resolves to it.
		internal ToolbarStyle StyleResolved
		{
			get { return this.style == ToolbarStyle.Default ? ToolbarStyle.Office2007 : this.style; }
		}

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		// A visible ribbon on a form draws the form's caption.
		internal bool IsFormRounded
		{
			get { return this.ribbon != null && this.ribbon.Visible && this.dockWithinContainer is Form; }
		}

		internal object ActiveTool
		{
			get { return this.activeTool; }
		}

		internal object ToolOwnerWithCapture
		{
			get { return this.toolOwnerWithCapture; }
			set { this.toolOwnerWithCapture = value; }
		}

		internal System.Windows.Forms.AccessibleObject CreateAccessibilityInstance( object obj )
		{
			Ribbon ribbon = obj as Ribbon;

			if ( ribbon != null )
				return new RibbonAccessibleObject( ribbon ).AccessibleObject;

			return null;
		}

		// No tool of this library has an editor, so nothing stays in edit mode.
		internal bool ExitEditMode()
		{
			return true;
		}

		internal void InternalSetActiveTool( object tool, bool fromKeyboard, bool force )
		{
			this.activeTool = tool;
		}

		#endregion // Internal

		#region Event Handlers

		private void OnDockWithinContainerSizeChanged( object sender, EventArgs e )
		{
			if ( this.ribbon != null )
				this.ribbon.VerifyAutoCollapseState();
		}

		#endregion // Event Handlers
	}
}
