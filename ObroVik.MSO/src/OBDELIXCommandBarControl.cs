namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	using System.Reflection;
	using Microsoft.Office.Core;
	#endregion Using directives

	/// <summary>
	///   Base class for all command bar controls.
	/// </summary>
	[ComVisible(false)]
	[System.ComponentModel.DesignerAttribute(typeof(OBDELIXCommandBarControlDesigner))]
	[System.ComponentModel.DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class OBDELIXCommandBarControl : Component
	{
		private ICommandBarControl control = null;
		private MsoControlOLEUsage oleUsage = MsoControlOLEUsage.msoControlOLEUsageNeither;

		private int height = 0;
		private string onAction = "";
		private string tag = "";
		private int width = 0;
		private string officeTag = "";
		private int updateCounter = 0;
		private bool temporary = false;
		private int id = 1;

		private OBDELIXBaseControlCollection collection = null;
		private int before = 0;
		private OBDELIXAddinModule addinModule = null;
		private int beforeID = 0;
		private int afterID = 0;

		private string caption = "";
		private bool beginGroup = false;
		private string descriptionText = "";
		private bool enabled = true;
		private int helpContextId = 0;
		private string helpFile = "";
		private string parameter = "";
		private int priority = 0;
		private string tooltipText = "";
		private bool visible = true;
		
		private OBDELIXOlExplorerItemTypes olExplItemTypes = OBDELIXOlExplorerItemTypes.olMailItem;
		private OBDELIXOlInspectorItemTypes olInspItemTypes = OBDELIXOlInspectorItemTypes.olMail;
		private ADXOLItemTypeAction olItemTypeAction = ADXOLItemTypeAction.obdelixOlActionNone;

		private bool disposed = false;
		/// <summary>
		///   The flag shows a component has been connected or disconnected.
		/// </summary>
		protected bool isConnectedControl = false;

		#region Add-in Express variables

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;
		#endregion Add-in Express variables

		/// <summary>
		///   The OBDELIXCommandBarControl class constructor.
		/// </summary>
		/// <param name="container">
		///   Add-in Express command bar control container.
		/// </param>
		public OBDELIXCommandBarControl(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		///   The OBDELIXCommandBarControl class constructor.
		/// </summary>
		public OBDELIXCommandBarControl()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The disposed flag guards against running cleanup twice. The component removes itself
			// from its collection and then releases its COM reference.
			if (disposing && !disposed)
			{
				disposed = true;

				if (collection != null)
					collection.Remove(this);

				if (control != null)
					Globals.ReleaseComObject(control);
			}
			base.Dispose(disposing);

		}
		#region Add-in Express automatic code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			officeTag = System.Guid.NewGuid().ToString();
		}
		#endregion Add-in Express automatic code

		#region Add-in Express automatic properties
		/// <summary>
		/// The UpdateCounter property allows you to mark the command bar control 
		/// whose properties have been changed in the regisrty.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(false)]
		public int UpdateCounter
		{
			get
			{
				return this.updateCounter;
			}
			set
			{
				this.updateCounter = value;
			}
		}
		/// <summary>
		/// The add-in module that owns the control.
		/// </summary>
		internal virtual OBDELIXAddinModule AddinModule
		{
			get
			{
				return this.addinModule;
			}
			set
			{
				this.addinModule = value;
			}
		}
		/// <summary>
		///   Defines the position of a control. The control to the left of 
		///   which the new control will be placed based on the <see cref="OBDELIXCommandBarControl.Id">Id</see> property.
		/// </summary>
		[DefaultValue(0)]
		[Category("Position")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Indicates the position of the new control on the command bar.")]
		[Browsable(true)]
		public int BeforeID
		{
			get
			{
				return this.beforeID;
			}
			// Setting one position property clears the other two. Negative values are ignored, and
			// 0 means the property is unused.
			set
			{
				if (value >= 0)
				{
					afterID = 0;
					before = 0;
					beforeID = value;
				}
			}
		}

		/// <summary>
		///   Defines the position of a control. The control to the right of 
		///   which the new control will be placed based on the <see cref="OBDELIXCommandBarControl.Id">Id</see> property.
		/// </summary>
		[DefaultValue(0)]
		[Category("Position")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Indicates the position of the new control on the command bar.")]
		[Browsable(true)]
		public int AfterID
		{
			get
			{
				return this.afterID;
			}
			set
			{
				if (value >= 0)
				{
					before = 0;
					beforeID = 0;
					afterID = value;
				}
			}
		}

		/// <summary>
		///   Defines the position of a control. The position number of the 
		///   control that the new control will be placed in front of.
		/// </summary>
		[DefaultValue(0)]
		[Category("Position")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("Indicates the position of the new control on the command bar.")]
		[Browsable(true)]
		public int Before
		{
			get
			{
				return this.before;
			}
			set
			{
				if (value >= 0)
				{
					beforeID = 0;
					afterID = 0;
					before = value;
				}
			}
		}

		/// <summary>
		///    True if control will appear at the beginning of a group of controls. 
		///    False if control will appear on the same line as the previous control.
		/// </summary>
		[Description("Specifies that command bar control will appear at the beginning of a group of controls.")]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool BeginGroup
		{
			get
			{
				if (this.IsConnected)
					return this.control.BeginGroup;
				return this.beginGroup;
			}
			set
			{
				// Like the other host-backed setters, this writes the host first and swallows any
				// failure. If the COM write throws, the local field keeps its old value too.
				try
				{
					if (this.IsConnected)
						this.control.BeginGroup = value;
					this.beginGroup = value;
				}
				catch {}
			}
		}

		internal bool _BeginGroup
		{
			get
			{
				return this.beginGroup;
			}
			set
			{
				this.beginGroup = value;
			}
		}

		/// <summary>
		///   Indicates whether a command bar control is built-in.
		/// </summary>
		[Browsable(false)]
		public virtual bool BuiltIn
		{
			get
			{
				return (this.IsConnected && this.control.BuiltIn);
			}
		}

		/// <summary>
		///   Returns or sets the caption text for a command bar control.
		/// </summary>
		[Description("Returns or sets the caption text for a command bar control.")]
		[DefaultValue("")]
		[Browsable(true)]
		public virtual string Caption
		{
			get
			{
				if (this.IsConnected)
					return this.control.Caption;
				return this.caption;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.Caption = value;
					this.caption = value;
				}
				catch {}
			}
		}

		internal string _Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}

		
		/// <summary>
		///   The property allows you to access the application command bar control object.
		/// </summary>
		[Browsable(false)]
		[DefaultValue((string)null)]
		public virtual object ControlObj
		{
			get
			{
				return this.control;
			}
			set
			{
				this.Connect(value);
			}
		}

		/// <summary>
		///   Returns or sets the  command bar control description.
		/// </summary>
		[DefaultValue("")]
		[Description("Returns or sets the description for a command bar control.")]
		[Browsable(true)]
		public string DescriptionText
		{
			get
			{
				if (this.IsConnected)
					return this.control.DescriptionText;
				return this.descriptionText;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.DescriptionText = value;
					this.descriptionText = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The types of explorer items supported by the hosting application.
		/// </summary>
		[DefaultValue(OBDELIXOlExplorerItemTypes.olMailItem)]
		[Editor(typeof(OBDELIXOlExplorerItemTypesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(OBDELIXOlExplorerItemTypesConvertor))]
		[Description("")]
		[Browsable(true)]
		public OBDELIXOlExplorerItemTypes OlExplorerItemTypes
		{
			get
			{
				return olExplItemTypes;
			}
			set
			{
				olExplItemTypes = value;
			}
		}

		/// <summary>
		///   The types of inspector items supported by the hosting application.
		/// </summary>
		[DefaultValue(OBDELIXOlInspectorItemTypes.olMail)]
		[Editor(typeof(OBDELIXOlInspectorItemTypesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(OBDELIXOlInspectorItemTypesConvertor))]
		[Description("")]
		[Browsable(true)]
		public OBDELIXOlInspectorItemTypes OlInspectorItemTypes
		{
			get
			{
				return olInspItemTypes;
			}
			set
			{
				olInspItemTypes = value;
			}
		}

		/// <summary>
		///   Outlook specific actions at the occurrence of registered item types.
		/// </summary>
		[DefaultValue(ADXOLItemTypeAction.obdelixOlActionNone)]
		[Description("")]
		[Browsable(true)]
		public ADXOLItemTypeAction OlItemTypeAction
		{
			get
			{
				return olItemTypeAction;
			}
			set
			{
				olItemTypeAction = value;
			}
		}

		internal string _DescriptionText
		{
			get
			{
				return descriptionText;
			}
			set
			{
				descriptionText = value;
			}
		}

		/// <summary>
		///   By setting this property value to True or False, you can enable
		///   or disable the command bar control.
		/// </summary>
		[DefaultValue(true)]
		[Description("Enables or disables the control.")]
		[Browsable(true)]
		public bool Enabled
		{
			get
			{
				if (this.IsConnected)
					return this.control.Enabled;
				return this.enabled;
			}
			set
			{
				try
				{
					// The host is written only when the state actually changes. The width is then
					// nudged up and back down by one, so its net value is unchanged.
					if (this.IsConnected)
						if (this.control.Enabled != value)
						{
							this.control.Enabled = value;
							this.control.Width += 1;
							this.control.Width -= 1;
						}
					this.enabled = value;
				}
				catch {}
			}
		}

		internal bool _Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}
		/// <summary>
		///   Returns or sets the height of all the command bars controls.
		/// </summary>
		[DefaultValue(0)]
		[Description("Returns or sets the height of command bar controls.")]
		[Browsable(true)]
		public int Height
		{
			get
			{
				if (this.IsConnected)
					return this.control.Height;
				return this.height;
			}
			set
			{
				try
				{
					if (value >= 0)
					{
						if (this.IsConnected)
							this.control.Height = value;
						this.height = value;
					}
				}
				catch {}
			}
		}
		/// <summary>
		///   Returns or sets the Help context Id number for the Help topic to
		///   be displayed. Applies only to command bar controls. 
		/// </summary>
		[DefaultValue(0)]
		[Description("Returns or sets the Help context Id number for the Help topic.")]
		[Browsable(true)]
		public virtual int HelpContextID
		{
			get
			{
				if (this.IsConnected)
					return this.control.HelpContextId;
				return this.helpContextId;
			}
			set
			{
				try
				{
					if (value >= 0)
					{
						if (this.IsConnected)
							this.control.HelpContextId = value;
						this.helpContextId = value;
					}
				}
				catch {}
			}
		}

		internal int _HelpContextID
		{
			get
			{
				return this.helpContextId;
			}
			set
			{
				this.helpContextId = value;
			}
		}

		/// <summary>
		///   Returns or sets a file name for the Help topic.
		/// </summary>
		[DefaultValue("")]
		[Description("Returns or sets a file name for the Help topic.")]
		[Browsable(true)]
		public virtual string HelpFile
		{
			get
			{
				if (this.IsConnected)
					return this.control.HelpFile;
				return this.helpFile;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.HelpFile = value;
					this.helpFile = value;
				}
				catch {}
			}
		}

		internal string _HelpFile
		{
			get
			{
				return this.helpFile;
			}
			set
			{
				this.helpFile = value;
			}
		}

		/// <summary>
		///   Returns the ID number of a control.
		/// </summary>
		[DefaultValue(1)]
		[Browsable(true)]
		public virtual int Id
		{
			get
			{
				if (this.IsConnected)
					return this.control.Id;
				return this.id;
			}
			// Values below 1 are ignored. While connected, the getter returns the host's Id
			// instead.
			set
			{
				if (value >= 1)
					this.id = value;
			}
		}
		internal int _Id
		{
			get
			{
				return this.id;
			}
		}
		/// <summary>
		///   Returns a value that determines where in the appropriate
		///   command bar system the command bar control is located.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get
			{
				if (this.IsConnected)
					return this.control.Index;
				return 0;
			}
		}
		/// <summary>
		///   Wether a control is having priority dropped.
		/// </summary>
		[Browsable(false)]
		public bool IsPriorityDropped
		{
			get
			{
				return (this.IsConnected && this.control.IsPriorityDropped);
			}
		}
		/// <summary>
		///   The horizontal position of the control, in twips, measured from 
		///   the left edge of the screen.
		/// </summary>
		[Browsable(false)]
		public int Left
		{
			get
			{
				if (this.IsConnected)
					return this.control.Left;
				return 0;
			}
		}

		/// <summary>
		///   Returns a constant describing the OLE usage of a control.
		/// </summary>
		[DefaultValue(MsoControlOLEUsage.msoControlOLEUsageNeither)]
		[Browsable(false)]
		public virtual object OLEUsage
		{
			get
			{
				if (this.IsConnected)
					return this.control.OLEUsage;
				return this.oleUsage;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.OLEUsage = (MsoControlOLEUsage) value;
					this.oleUsage = (MsoControlOLEUsage) value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The macro to run when the user clicks the command bar control.
		/// </summary>
		[DefaultValue("")]
		[Browsable(false)]
		public virtual string OnAction
		{
			get
			{
				if (this.IsConnected)
					return this.control.OnAction;
				return this.onAction;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.OnAction = value;
					this.onAction = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   Returns the an additional property that is similar to the Tag property value.
		/// </summary>
		[DefaultValue("")]
		[Description("An additional property that is similar to the ControlTag property value.")]
		[Browsable(true)]
		public string Parameter
		{
			get
			{
				if (this.IsConnected)
					return this.control.Parameter;
				return this.parameter;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.Parameter = value;
					this.parameter = value;
				}
				catch {}
			}
		}

		internal string _Parameter
		{
			get
			{
				return this.parameter;
			}
			set
			{
				this.parameter = value;
			}
		}

		/// <summary>
		///   Returns the parent for the specified command bar control.
		/// </summary>
		[Browsable(false)]
		public object ParentObj
		{
			get
			{
				if (this.IsConnected)
					return this.control.Parent;
				return null;
			}
		}

		/// <summary>
		///   Priority of this control in the command bar system
		/// </summary>
		[DefaultValue(0)]
		[Description("Returns or sets the priority of a command bar control.")]
		[Browsable(true)]
		public int Priority
		{
			get
			{
				if (this.IsConnected)
					return this.control.Priority;
				return this.priority;
			}
			set
			{
				try
				{
					if (value >= 0)
					{
						if (this.IsConnected)
							this.control.Priority = value;
						this.priority = value;
					}
				}
				catch {}
			}
		}

		internal int _Priority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}

		/// <summary>
		///   Gets or sets an object to store a custom data value.
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets the component tag.")]
		[Browsable(true)]
		public string Tag
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}

		/// <summary>
		///   Returns or sets the text displayed in a command bar control's ToolTip. 
		/// </summary>
		[DefaultValue("")]
		[Description("Gets or sets the text displayed in a command bar control's ToolTip.")]
		[Browsable(true)]
		public virtual string TooltipText
		{
			get
			{
				if (this.IsConnected)
					return this.control.TooltipText;
				return this.tooltipText;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.TooltipText = value;
					this.tooltipText = value;
				}
				catch {}
			}
		}

		internal string _TooltipText
		{
			get
			{
				return this.tooltipText;
			}
			set
			{
				this.tooltipText = value;
			}
		}

		/// <summary>
		///   The vertical position of the control, in twips, measured from the 
		///   top edge of the screen.
		/// </summary>
		[Browsable(false)]
		public int Top
		{
			get
			{
				if (this.IsConnected)
					return this.control.Top;
				return 0;
			}
		}

		/// <summary>
		///   Returns an Control constant 
		///   representing the type of the command bar control.
		/// </summary>
		[Browsable(false)]
		public object ControlType
		{
			get
			{
				// While connected, this reports the host's type. Otherwise it reports the type the
				// subclass declares.
				if (this.IsConnected)
					return control.Type;
				return this.GetSupportedTypeControl();
			}
		}

		internal object _ControlType
		{
			get
			{
				return this.GetSupportedTypeControl();
			}
		}

		/// <summary>
		///   Shows or hides a command bar control.
		/// </summary>
		[DefaultValue(true)]
		[Description("Returns true if the command bar control is visible.")]
		[Browsable(true)]
		public bool Visible
		{
			get
			{
				if (this.IsConnected)
					return this.control.Visible;
				return this.visible;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.control.Visible = value;
					this.visible = value;
				}
				catch {}
			}
		}
		internal bool _Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;
			}
		}
		/// <summary>
		///   The property returns or sets the width (in pixels) of the control. 
		///   Read/write Integer.
		/// </summary>
		[DefaultValue(0)]
		[Description("Returns or sets the width (in pixels) of the command bar control.")]
		[Browsable(true)]
		public int Width
		{
			get
			{
				if (this.IsConnected)
					return this.control.Width;
				return this.width;
			}
			set
			{
				try
				{
					if (value >= 0)
					{
						if (this.IsConnected)
							this.control.Width = value;
						this.width = value;
					}
				}
				catch {}
			}
		}
		/// <summary>
		///   The unique control tag.
		/// </summary>
		[Browsable(true)]
		[Editor(typeof(OBDELIXNewGuidEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(OBDELIXNewGuidConvertor))]
		[DefaultValue("")]
		[Description("A unique value that identifies a control in the command bars system of the host application.")]
		public string ControlTag
		{
			get
			{
				if (this.IsConnected)
					return this.control.Tag;
				return this.officeTag;
			}
			set
			{
				try
				{
					// Null and empty values are ignored, so the tag generated in the constructor
					// is never cleared.
					if (value != string.Empty && value != null)
					{
						if (this.IsConnected)
							this.control.Tag = value;
						officeTag = value;
					}
				}
				catch {}
			}
		}

		internal string _ControlTag
		{
			get
			{
				return this.officeTag;
			}
		}

		/// <summary>
		///   Determines whether a specified command bar control is a temporary one.
		/// </summary>
		[Browsable(true)]
		[Description("Determines if a control is temporary.")]
		[DefaultValue(false)]
		public virtual bool Temporary
		{
			get
			{
				return this.temporary;
			}
			// A control is forced to be temporary when its owning bar or popup is temporary.
			// Setting it to false has no effect under such an owner.
			set
			{
				this.temporary = value;

				if (collection != null)
				{
					if (collection.Owner is OBDELIXCommandBar)
					{
						if ((collection.Owner as OBDELIXCommandBar).Temporary)
							this.temporary = true;
					}
					else
						if (collection.Owner is OBDELIXCommandBarPopup)
							if ((collection.Owner as OBDELIXCommandBarPopup).Temporary)
								this.temporary = true;
				}
			}
		}

		#endregion Add-in Express automatic properties

		#region OBDELIXCommandBarControl Members
		/// <summary>
		///   Returns the command bar controls collection.
		/// </summary>
		[Browsable(false)]
		public OBDELIXBaseControlCollection Collection
		{
			get
			{
				return collection;
			}
		}
		/// <summary>
		///   Button level object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarButton AsButton
		{
			get
			{
				return this as OBDELIXCommandBarButton;
			}
		}
		/// <summary>
		///   Popup control object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarPopup AsPopup
		{
			get
			{
				return this as OBDELIXCommandBarPopup;
			}
		}
		/// <summary>
		///   Edit box level object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarEdit AsEdit
		{
			get
			{
				return this as OBDELIXCommandBarEdit;
			}
		}
		/// <summary>
		///   Combo box level object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarComboBox AsComboBox
		{
			get
			{
				return this as OBDELIXCommandBarComboBox;
			}
		}
		/// <summary>
		///   Drop-down list box level object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarDropDownList AsDropDownList
		{
			get
			{
				return this as OBDELIXCommandBarDropDownList;
			}
		}
		/// <summary>
		///   Advanced control level object model.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarAdvancedControl AsAdvancedControl
		{
			get
			{
				return this as OBDELIXCommandBarAdvancedControl;
			}
		}
		/// <summary>
		///   Determines whether a specified command bar control is in a connected (True) or disconnected (False) state.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool IsConnected
		{
			// Every read probes the live control by writing the stored help file to it. Any COM
			// failure, such as a control the host has already destroyed, triggers a reconnect
			// attempt by tag before the flag is returned. This makes the getter a side-effecting
			// COM call, so avoid calling it in tight loops.
			get
			{
				if (this.isConnectedControl)
					try
					{
						control.HelpFile = this.helpFile;
					}
					catch
					{
						TryReconnect();
					}
				return this.isConnectedControl;
			}
		}

		internal bool _IsConnected
		{
			// This works like IsConnected, but a failed probe reports false without trying to
			// reconnect. That lets callers create a fresh instance instead of re-binding to an old
			// one.
			get 
			{
				if (this.isConnectedControl)
					try
					{
						control.HelpFile = this.helpFile;
					}
					catch
					{
						return false;
					}
				return this.isConnectedControl;
			}
		}

		internal bool IsDesignMode
		{
			get 
			{
				return this.DesignMode;
			}
		}

		/// <summary>
		///   Applies the stored settings to the connected command bar control.
		/// </summary>
		public virtual void UpdateControlObj(OBDELIXAddinModule addinModule)
		{
			if (addinModule != null)
				this.addinModule = addinModule;
			// The tag is written first, so the control can be found again by TryReconnect even if
			// a later setter fails.
			UpdateOfficeTag();

			#region Add-in Express code here
			if (this.IsConnected)
			{
				// Empty strings and zero sizes are skipped, so defaults do not overwrite what the
				// host already shows. Booleans, help context and priority are always pushed.
				if (this.parameter != string.Empty) this.Parameter = this.parameter;
				this.BeginGroup = this.beginGroup;
				if (this.caption != string.Empty) this.Caption = this.caption;
				if (this.descriptionText != string.Empty) this.DescriptionText = this.descriptionText;
				this.Enabled = this.enabled;
				if (this.height != 0) this.Height = this.height;
				if (this.helpFile != string.Empty) this.HelpFile = this.helpFile;
				this.HelpContextID = this.helpContextId;
				this.Priority = this.priority;
				if (this.tooltipText != string.Empty) this.TooltipText = this.tooltipText;
				this.Visible = this.visible;
				if (this.width != 0) this.Width = this.width;

				///
				/// Moving control
				///
				int moveToIndex = 0;
				// The position rules are tried in order: Before, then BeforeID, then AfterID. The
				// setters keep only one of them non-zero at a time. A result of 0 means no move.
				if (this.before > 0)
				{
					if (this.before != this.control.Index)
						moveToIndex = this.before;
				}
				else
				{
					if (this.beforeID > 0)
					{
						bool isControl = true;

						ICommandBar commandBar = null;
						ICommandBarControl newControl = null;
						ICommandBarControl beforeControl = null;

						// This assumes the collection is set and its owner is a command bar or a
						// popup. For any other owner, commandBar stays null and the calls that
						// follow throw.
						if (this.collection.Owner is OBDELIXCommandBar)
							commandBar = (this.collection.Owner as OBDELIXCommandBar).CommandBarObj as ICommandBar;
						else
							if (this.collection.Owner is OBDELIXCommandBarPopup)
								commandBar = ((this.collection.Owner as OBDELIXCommandBarPopup).ControlObj as ICommandBarPopup).CommandBar;
						try
						{
							// The next slot is checked first, so a control that already sits in
							// front of BeforeID is not moved again. An index past the end throws,
							// and that is treated as "no neighbour".
							newControl = commandBar.Controls[this.control.Index + 1];
						}
						catch
						{
							isControl = false;
						}

						if (!isControl || newControl.Id != this.beforeID)
						{
							// FindControl searches by Id alone. If several controls share that Id,
							// whichever match the host returns decides the position.
							beforeControl = commandBar.FindControl(Type.Missing, this.beforeID, Type.Missing, Type.Missing, false);
							if (beforeControl != null)
								moveToIndex = beforeControl.Index;
						}
					}
					else
					{
						if (this.afterID > 0)
						{
							bool isControl = true;

							ICommandBar commandBar = null;
							ICommandBarControl newControl = null;
							ICommandBarControl afterControl = null;

							if (this.collection.Owner is OBDELIXCommandBar)
								commandBar = (this.collection.Owner as OBDELIXCommandBar).CommandBarObj as ICommandBar;
							else
								if (this.collection.Owner is OBDELIXCommandBarPopup)
									commandBar = ((this.collection.Owner as OBDELIXCommandBarPopup).ControlObj as ICommandBarPopup).CommandBar;
							try
							{
								// The previous slot is checked here. Index 1 gives Controls[0],
								// which throws and counts as no neighbour.
								newControl = commandBar.Controls[this.control.Index - 1];
							}
							catch
							{
								isControl = false;
							}

							if (!isControl || newControl.Id != this.afterID)
							{
								afterControl = commandBar.FindControl(Type.Missing, this.afterID, Type.Missing, Type.Missing, false);
								if (afterControl != null)
									moveToIndex = afterControl.Index + 1;
							}
						}
					}
				}
				if (moveToIndex > 0)
				{
					try
					{
						if (this.collection.Owner is OBDELIXCommandBar)
							this.control.Move((this.collection.Owner as OBDELIXCommandBar).CommandBarObj, moveToIndex);
						else
							if (this.collection.Owner is OBDELIXCommandBarPopup)
								this.control.Move(((this.collection.Owner as OBDELIXCommandBarPopup).ControlObj as ICommandBarPopup).CommandBar, moveToIndex);
					}
					catch (Exception ex)
					{
						// A failed move is reported through the add-in module rather than thrown.
						// AddinModule must therefore be set at this point.
						this.AddinModule.DoError(this, ex);
					}
				}
			}
			#endregion Add-in Express code here

		}

		internal void SetCollection(OBDELIXBaseControlCollection collection)
		{
			this.collection = collection;
			// Re-applying the current value runs the owner check in the Temporary setter now that
			// the collection is known.
			this.Temporary = this.temporary;
		}

		internal void UpdateOfficeTag()
		{
			if (this.IsConnected)
				this.control.Tag = this.officeTag;
		}

		/// <summary>
		///   This method connects the command bar control with the Office command bar object.
		/// </summary>
		/// <param name="control">
		///   The Office command bar control object.
		/// </param>
		protected virtual void Connect(object control)
		{
			// Before a new object is attached, the previous one is marked disconnected and its COM
			// reference is released. Passing null disconnects completely.
			if (this.control != null)
			{
				this.Disconnect();
				Globals.ReleaseComObject(this.control);
			}
			// An object that does not implement ICommandBarControl becomes null and leaves the
			// component disconnected.
			this.control = control as ICommandBarControl;

			if (this.control != null)
				this.isConnectedControl = true;
		}
		/// <summary>
		///   This method disconnects the command bar control from the Office command bar object.
		/// </summary>
		protected virtual void Disconnect()
		{
			this.isConnectedControl = false;
		}

		/// <summary>
		/// The host control is deleted only when the user closed the add-in. In other disconnect
		/// modes the host control is left in place and only the local link is dropped.
		/// </summary>
		private void FinalizeControl(bool temp)
		{
			if (addinModule != null)
			{
				this.Disconnect();
				if (addinModule.DisconnectMode == OBDELIXDisconnectMode.obdelix_dm_UserClosed)
				{
					addinModule.DeleteFromContainer(this);
					control.Delete(temp);
				}
			}
		}

		internal virtual void Delete(bool temp)
		{
			try
			{
				if (this.IsConnected)
				{
					FinalizeControl(temp);
				}
			}
			finally
			{
				// The link is cleared in finally, so the COM reference is released even if
				// deletion throws.
				this.ControlObj = null;
			}
		}
		/// <summary>
		///   This method returns the control sub collection. 
		///   Decendand classes should override the method if they include their own collections.
		/// </summary>
		protected virtual OBDELIXBaseControlCollection GetSubCollection()
		{
			return null;
		}

		/// <summary>
		///   This method returns the control type object. 
		///   Each decendant control should override the method.
		/// </summary>
		protected virtual object GetSupportedTypeControl()
		{
			return null;
		}

		#region Add-in Express support routines

		/// <summary>
		///   Returns a name of the host command bar this control is attached by query all its parent 
		/// </summary>
		/// <returns>The name of the parent command bar</returns>
		public string GetCommandBarName()
		{
			// This walks up through nested popups to the top command bar. It returns an empty
			// string if the chain does not end at a command bar. Collection must be non-null.
			OBDELIXBaseControlCollection coll = this.Collection;
			while (coll.Owner is OBDELIXCommandBarPopup)
				coll = (coll.Owner as OBDELIXCommandBarPopup).Collection;

			if (coll.Owner is OBDELIXCommandBar)
				return (coll.Owner as OBDELIXCommandBar).CommandBarName; 
			else
				return string.Empty;
		}
		
		#region Apply Changes

		/// <summary>
		///   Applies new settings to the command bar control in the registry. 
		/// </summary>
		protected void ApplyChanges(string regKey) 
		{
			RegistryKey rKey = null;
			try
			{
				// The command bar name, counter and Id are recorded under HKCU so the next
				// IsKeyChanged call can compare against them. Errors are swallowed and the key is
				// closed.
				rKey = Registry.CurrentUser.CreateSubKey(regKey);
				if (rKey != null)
				{
				
					rKey.SetValue("CommandBarName", GetCommandBarName());
					rKey.SetValue("UpdateCounter", this.UpdateCounter);
					rKey.SetValue("Id", this._Id);
					rKey.SetValue("InPublisherPresent", 1);
					
					rKey.Close();
				}
			}
			catch 
			{
				if (rKey != null)
					rKey.Close();
			}
		}
		#endregion Apply Changes

		/// <summary>
		///   This method checks whether the update counter stored in the registry
		///   differs from the current one.
		/// </summary>
		protected bool IsKeyChanged(string regKey)
		{
			// This defaults to true, so a missing key, a missing value or a registry error all
			// count as changed and cause a full update.
			bool retValue = true;
			RegistryKey rKey = null;
			try
			{
				// CreateSubKey opens the key or creates it, so even a read check leaves an empty
				// key behind on first use.
				rKey = Registry.CurrentUser.CreateSubKey(regKey);
				if (rKey != null)
				{
					object updCount = rKey.GetValue("UpdateCounter", null);
					if (updCount != null)
						retValue = !(Convert.ToInt32(rKey.GetValue("UpdateCounter")) == this.updateCounter);
					rKey.Close();
				}
			}
			catch
			{
				if (rKey != null)
					rKey.Close();
			}
			return retValue;
		}

		internal bool SetProperties(string regKey, bool forceUpdate)
		{
			return this.UpdateProperties(regKey, forceUpdate);
		}

		/// <summary>
		///   This method updates the command bar control properties if they have changed.
		/// </summary>
		/// <param name="regKey">
		///   A command bar control registry key
		/// </param>
		/// <param name="forceUpdate">
		///   If true innore the Update Counter value, if false check new one
		/// </param>
		protected virtual bool UpdateProperties(string regKey, bool forceUpdate) 
		{
			// An update happens when the control is temporary, when the caller forces it, or when
			// the counter stored under regKey\Controls\<officeTag> differs from UpdateCounter.
			// Temporary controls never write their counter back, so they are updated every time.
			bool retValue = ((this.Temporary) || (forceUpdate) || (this.IsKeyChanged(regKey + "\\Controls\\" + this.officeTag)));
			
			if (retValue)
			{
				this.UpdateControlObj(addinModule);
				if (!this.Temporary)
					this.ApplyChanges(regKey + "\\Controls\\" + this.officeTag);
			}

			return retValue;
		}
		#endregion Add-in Express support routines

		#endregion OBDELIXCommandBarControl Members

		/// <summary>
		/// The host control is looked up again by its type and the stored office tag. If the lookup
		/// fails or throws, the current connection state is left unchanged.
		/// </summary>
		internal void TryReconnect()
		{
			try
			{
				this.ControlObj = this.addinModule.FindControlObj(this.GetSupportedTypeControl(), this.officeTag);
			}
			catch
			{

			}
		}

	}
}
