namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   Hooks a built-in control of the host application, found by its Id, so the add-in gets
	///   its Click and can disable its standard action.
	/// </summary>
	[ComVisible(false)]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public class OBDELIXBuiltInControl : Component
	{
		/// <summary>
		/// Occurs when the user clicks the built-in control.
		/// </summary>
		[Description("Occurs when the user clicks the built-in control.")]
		public event OBDELIXClick_EventHandler Click;

		private ICommandBarControl control = null;
		private ICommandBarButton button = null;
		private OBDELIXAddinModule addinModule = null;
		private OBDELIXCommandBar commandBar = null;
		private string officeTag = "";
		private int id = 1;
		private bool disableStandardAction = false;
		private bool inUse = false;
		private bool disposed = false;
		private bool isConnectedControl = false;

		/// <summary>
		///   The OBDELIXBuiltInControl class constructor.
		/// </summary>
		/// <param name="container">
		///   The container the component is added to.
		/// </param>
		public OBDELIXBuiltInControl(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		///   The OBDELIXBuiltInControl class constructor.
		/// </summary>
		public OBDELIXBuiltInControl()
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
			if (disposing && !disposed)
			{
				disposed = true;
				Disconnect();
				if (control != null)
					Globals.ReleaseComObject(control);
				control = null;
				button = null;
			}
			base.Dispose(disposing);
		}

		#region Automatic code
		private void InitializeComponent()
		{
			officeTag = System.Guid.NewGuid().ToString();
		}
		#endregion Automatic code

		#region Properties
		/// <summary>
		/// The add-in module that owns the control.
		/// </summary>
		internal OBDELIXAddinModule AddinModule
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
		///   The command bar searched first for the built-in control. Without one, all command
		///   bars of the host are searched.
		/// </summary>
		[DefaultValue(null)]
		[Description("The command bar in which the built-in control is searched first.")]
		[Browsable(true)]
		public OBDELIXCommandBar CommandBar
		{
			get
			{
				return this.commandBar;
			}
			set
			{
				this.commandBar = value;
			}
		}

		/// <summary>
		///   The property allows you to access the application command bar control object.
		/// </summary>
		[Browsable(false)]
		[DefaultValue((string)null)]
		public object ControlObj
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
		///   The unique control tag. It is written to the host control, so its clicks can be told
		///   from those of other controls.
		/// </summary>
		[Browsable(true)]
		[Editor(typeof(OBDELIXNewGuidEditor), typeof(UITypeEditor))]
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

		/// <summary>
		///   Disables the action corresponding to the built-in control specified by the Id property.
		/// </summary>
		[Browsable(true)]
		[Description("Disables the action corresponding to the built-in control specified by the Id property.")]
		[DefaultValue(false)]
		public bool DisableStandardAction
		{
			get
			{
				return this.disableStandardAction;
			}
			set
			{
				this.disableStandardAction = value;
			}
		}

		/// <summary>
		///   The ID number of the built-in control. 1 means no control.
		/// </summary>
		[DefaultValue(1)]
		[Description("The ID number of the built-in control.")]
		[Browsable(true)]
		public int Id
		{
			get
			{
				return this.id;
			}
			// Values below 1 are ignored.
			set
			{
				if (value >= 1)
					this.id = value;
			}
		}

		/// <summary>
		///   Determines whether the component is in a connected (True) or disconnected (False) state.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool IsConnected
		{
			// Every read probes the live control by reading its Id. A COM failure triggers a
			// reconnect attempt by Id.
			get
			{
				if (this.isConnectedControl)
					try
					{
						int controlId = this.control.Id;
					}
					catch
					{
						TryReconnect();
					}
				return this.isConnectedControl;
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		///   Writes the control tag to the host control.
		/// </summary>
		internal void UpdateOfficeTag()
		{
			if (this.IsConnected)
				this.control.Tag = this.officeTag;
		}

		/// <summary>
		///   Gives the built-in control back to the host: its tag and OnAction are cleared and the
		///   component is disconnected. The control itself belongs to the host and stays.
		/// </summary>
		public void Uninstall()
		{
			ICommandBarControl controlObj = null;
			try
			{
				if (this.IsConnected)
					controlObj = this.control;
				else if (this.addinModule != null && this.id != 1)
					controlObj = this.addinModule.FindControlObj(Type.Missing, this.officeTag) as ICommandBarControl;
				if (controlObj != null)
				{
					controlObj.OnAction = "";
					controlObj.Tag = "";
				}
			}
			catch (Exception ex)
			{
				if (this.addinModule != null)
					this.addinModule.DoError(this, ex);
			}
			finally
			{
				if (controlObj != null && controlObj != this.control)
					Globals.ReleaseComObject(controlObj);
				this.ControlObj = null;
			}
		}

		/// <summary>
		///   This method connects the component with the Office command bar control object. Only
		///   a button raises Click.
		/// </summary>
		protected virtual void Connect(object control)
		{
			if (this.control != null)
			{
				this.Disconnect();
				Globals.ReleaseComObject(this.control);
			}
			this.control = control as ICommandBarControl;
			this.button = control as ICommandBarButton;

			if (this.control != null)
			{
				if (this.button != null)
					try
					{
						this.button.Click += new _CommandBarButtonEvents_ClickEventHandler(this.OnButtonClick);
					}
					catch {}
				this.isConnectedControl = true;
			}
		}

		/// <summary>
		///   This method disconnects the component from the Office command bar control object.
		/// </summary>
		protected virtual void Disconnect()
		{
			// The disconnect is guarded by this flag, so a second call does nothing.
			if (this.isConnectedControl)
			{
				if (this.button != null)
					try
					{
						this.button.Click -= new _CommandBarButtonEvents_ClickEventHandler(this.OnButtonClick);
					}
					catch {}
				this.isConnectedControl = false;
			}
		}

		private void OnButtonClick(ICommandBarButton button, ref bool handled)
		{
			// The host raises Click on every button that shares this event source, so only the
			// control whose Tag matches this component is handled.
			handled = false;
			if (Click != null && button.Tag == this.officeTag && !inUse)
			{
				inUse = true;
				handled = DisableStandardAction;
				try
				{
					Click(this);
				}
				catch (Exception exc)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(exc));
				}
				finally
				{
					inUse = false;
				}
			}
			// The event argument is a COM reference passed in for this call.
			Globals.ReleaseComObject(button);
		}

		/// <summary>
		/// The host control is looked up again by Id the way InternalAddBuiltInControl finds it.
		/// If the lookup fails or throws, the current connection state is left unchanged.
		/// </summary>
		private void TryReconnect()
		{
			try
			{
				if (this.commandBar != null && this.commandBar._IsConnected)
					this.ControlObj = this.addinModule.FindControlObj(this.commandBar.CommandBarObj, Type.Missing, this.id);
				else
					this.ControlObj = this.addinModule.FindControlObj(Type.Missing, this.id);
			}
			catch
			{
			}
		}
		#endregion Methods
	}
}
