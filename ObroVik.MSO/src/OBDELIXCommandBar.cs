namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	#endregion Using directives

	/// <summary>
	///   Base class for all command bars of an add-in. The component keeps the designer settings
	///   and, once connected, passes each change on to the host command bar.
	/// </summary>
	[ComVisible(false)]
	[DesignerAttribute(typeof(OBDELIXCommandBarDesigner))]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ToolboxBitmapAttribute(typeof(OBDELIXCommandBar), "CommandBar.bmp")]
	public class OBDELIXCommandBar : Component
	{
		private ICommandBar commandBar = null;
		private OBDELIXAddinModule addinModule = null;
		private OBDELIXBaseControlCollection controls = null;

		private string commandBarName = "";
		private string commandBarNameLocal = "";
		private string commandBarTag = "";
		private string context = "";
		private OBDELIXMsoBarPosition position = OBDELIXMsoBarPosition.obdelixMsoBarFloating;
		private int left = -1;
		private int top = -1;
		private int rowIndex = -1;
		private bool temporary = false;
		private bool enabled = true;
		private bool visible = true;
		private int updateCounter = 0;
		// Every host that has command bars; MapPoint has none.
		private OBDELIXOfficeHostApp supportedApps = OBDELIXOfficeHostApp.ohaExcel | OBDELIXOfficeHostApp.ohaWord |
			OBDELIXOfficeHostApp.ohaOutlook | OBDELIXOfficeHostApp.ohaPowerPoint | OBDELIXOfficeHostApp.ohaAccess |
			OBDELIXOfficeHostApp.ohaProject | OBDELIXOfficeHostApp.ohaFrontPage | OBDELIXOfficeHostApp.ohaVisio |
			OBDELIXOfficeHostApp.ohaPublisher;

		private bool disposed = false;
		/// <summary>
		///   The flag shows a command bar has been connected or disconnected.
		/// </summary>
		protected bool isConnectedBar = false;

		/// <summary>
		///   The OBDELIXCommandBar class constructor.
		/// </summary>
		/// <param name="container">
		///   The container the command bar is added to.
		/// </param>
		public OBDELIXCommandBar(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		///   The OBDELIXCommandBar class constructor.
		/// </summary>
		public OBDELIXCommandBar()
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
			// Only the COM reference is released here; the controls are components of their own
			// and leave the collection when they are disposed.
			if (disposing && !disposed)
			{
				disposed = true;
				isConnectedBar = false;
				if (commandBar != null)
					Globals.ReleaseComObject(commandBar);
				commandBar = null;
			}
			base.Dispose(disposing);
		}

		#region Automatic code
		private void InitializeComponent()
		{
			controls = new OBDELIXBaseControlCollection(this);
			commandBarTag = System.Guid.NewGuid().ToString();
		}
		#endregion Automatic code

		#region Automatic properties
		/// <summary>
		/// The add-in module that owns the command bar.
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
		///   The name of the command bar in the host application.
		/// </summary>
		[DefaultValue("")]
		[Description("The name of the command bar.")]
		[Browsable(true)]
		public string CommandBarName
		{
			get
			{
				return this.commandBarName;
			}
			// A connected bar is renamed in the host as well.
			set
			{
				try
				{
					if (value == null)
						value = string.Empty;
					if (this.IsConnected)
						this.commandBar.Name = value;
					this.commandBarName = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The localized name of the command bar.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string CommandBarNameLocal
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.NameLocal;
				return this.commandBarNameLocal;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.NameLocal = value;
					this.commandBarNameLocal = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The unique command bar tag. It names the registry key of the command bar.
		/// </summary>
		[Browsable(true)]
		[Editor(typeof(OBDELIXNewGuidEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(OBDELIXNewGuidConvertor))]
		[Description("A unique value that identifies the command bar.")]
		public string CommandBarTag
		{
			get
			{
				return this.commandBarTag;
			}
			// Null and empty values are ignored, so the tag generated in the constructor is never
			// cleared.
			set
			{
				if (value != string.Empty && value != null)
					this.commandBarTag = value;
			}
		}

		/// <summary>
		///   The document or template (Word) in which the command bar is stored.
		/// </summary>
		[DefaultValue("")]
		[Description("The document or template in which the command bar is stored.")]
		[Browsable(true)]
		public string Context
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Context;
				return this.context;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Context = value;
					this.context = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The property allows you to access the application command bar object.
		/// </summary>
		[Browsable(false)]
		[DefaultValue((string)null)]
		public object CommandBarObj
		{
			get
			{
				return this.commandBar;
			}
			set
			{
				this.Connect(value);
			}
		}

		/// <summary>
		///   The controls of the command bar.
		/// </summary>
		[Browsable(true)]
		[Description("The controls of the command bar.")]
		[Editor(typeof(OBDELIXCommandBarControlCollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OBDELIXBaseControlCollection Controls
		{
			get
			{
				return this.controls;
			}
		}

		/// <summary>
		///   Returns or sets the position of the command bar.
		/// </summary>
		[DefaultValue(OBDELIXMsoBarPosition.obdelixMsoBarFloating)]
		[Category("Position")]
		[Description("Returns or sets the position of the command bar.")]
		[Browsable(true)]
		public OBDELIXMsoBarPosition Position
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Position;
				return this.position;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Position = value;
					this.position = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The distance from the left edge of the command bar to the left edge of the screen
		///   or of the docking area. -1 leaves the host's value.
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Left
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Left;
				return this.left;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Left = value;
					this.left = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The distance from the top edge of the command bar to the top edge of the screen
		///   or of the docking area. -1 leaves the host's value.
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		public int Top
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Top;
				return this.top;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Top = value;
					this.top = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   The docking order of the command bar within its row. -1 leaves the host's value.
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		public int RowIndex
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.RowIndex;
				return this.rowIndex;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.RowIndex = value;
					this.rowIndex = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   Determines whether the command bar is a temporary one. The controls of a temporary
		///   bar are temporary too.
		/// </summary>
		[Browsable(true)]
		[Description("Determines if a command bar is temporary.")]
		[DefaultValue(false)]
		public bool Temporary
		{
			get
			{
				return this.temporary;
			}
			// Re-applying each control's value runs its owner check against the new setting.
			set
			{
				this.temporary = value;
				for (int i = 0; i < this.controls.Count; i++)
					this.controls[i].Temporary = this.controls[i].Temporary;
			}
		}

		/// <summary>
		///   Indicates whether the command bar is built-in.
		/// </summary>
		[Browsable(false)]
		public bool BuiltIn
		{
			get
			{
				return (this.IsConnected && this.commandBar.BuiltIn);
			}
		}

		/// <summary>
		///   By setting this property value to True or False, you can enable
		///   or disable the command bar.
		/// </summary>
		[DefaultValue(true)]
		[Description("Enables or disables the command bar.")]
		[Browsable(true)]
		public bool Enabled
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Enabled;
				return this.enabled;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Enabled = value;
					this.enabled = value;
				}
				catch {}
			}
		}

		/// <summary>
		///   Shows or hides the command bar.
		/// </summary>
		[DefaultValue(true)]
		[Description("Returns true if the command bar is visible.")]
		[Browsable(true)]
		public virtual bool Visible
		{
			get
			{
				if (this.IsConnected)
					return this.commandBar.Visible;
				return this.visible;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.commandBar.Visible = value;
					this.visible = value;
				}
				catch {}
			}
		}

		/// <summary>
		/// Specifies in what host applications the command bar will be shown.
		/// </summary>
		[Description("Specifies in what host applications the command bar will be shown.")]
		[Editor(typeof(OBDELIXSupportedAppsEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(OBDELIXHostAppSetConvertor))]
		[DefaultValue(OBDELIXOfficeHostApp.ohaExcel | OBDELIXOfficeHostApp.ohaWord |
			 OBDELIXOfficeHostApp.ohaOutlook | OBDELIXOfficeHostApp.ohaPowerPoint | OBDELIXOfficeHostApp.ohaAccess |
			 OBDELIXOfficeHostApp.ohaProject | OBDELIXOfficeHostApp.ohaFrontPage | OBDELIXOfficeHostApp.ohaVisio |
			 OBDELIXOfficeHostApp.ohaPublisher)]
		[Browsable(true)]
		public virtual OBDELIXOfficeHostApp SupportedApps
		{
			get
			{
				return this.supportedApps;
			}
			set
			{
				this.supportedApps = value;
			}
		}

		/// <summary>
		/// The UpdateCounter property allows you to mark the command bar 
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
		#endregion Automatic properties

		#region OBDELIXCommandBar Members
		/// <summary>
		///   Determines whether the command bar is in a connected (True) or disconnected (False) state.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		public bool IsConnected
		{
			// Every read probes the live bar by reading its name. A COM failure, such as a bar
			// the host has already destroyed, triggers a reconnect attempt by name.
			get
			{
				if (this.isConnectedBar)
					try
					{
						string name = this.commandBar.Name;
					}
					catch
					{
						TryReconnect();
					}
				return this.isConnectedBar;
			}
		}

		internal bool _IsConnected
		{
			// Like IsConnected, but a failed probe reports false without trying to reconnect.
			get
			{
				if (this.isConnectedBar)
					try
					{
						string name = this.commandBar.Name;
					}
					catch
					{
						return false;
					}
				return this.isConnectedBar;
			}
		}

		/// <summary>
		///   This method connects the component with the Office command bar object.
		/// </summary>
		/// <param name="commandBar">
		///   The Office command bar object.
		/// </param>
		protected virtual void Connect(object commandBar)
		{
			// The previous object is disconnected and released first. Null, or an object that is
			// not an ICommandBar, leaves the component disconnected.
			if (this.commandBar != null)
			{
				this.Disconnect();
				Globals.ReleaseComObject(this.commandBar);
			}
			this.commandBar = commandBar as ICommandBar;

			if (this.commandBar != null)
				this.isConnectedBar = true;
		}

		/// <summary>
		///   This method disconnects the component from the Office command bar object.
		/// </summary>
		protected virtual void Disconnect()
		{
			this.isConnectedBar = false;
		}

		/// <summary>
		///   Applies the stored settings to the connected command bar.
		/// </summary>
		protected virtual void UpdateCommandBarObj()
		{
			if (this.IsConnected)
			{
				// The position goes first, since Left, Top and RowIndex are measured in it.
				// Negative coordinates mean "not set" and leave the host's placement.
				this.Position = this.position;
				if (this.rowIndex >= 0) this.RowIndex = this.rowIndex;
				if (this.left >= 0) this.Left = this.left;
				if (this.top >= 0) this.Top = this.top;
				// A disabled bar cannot be shown, so Enabled is applied before Visible.
				this.Enabled = this.enabled;
				this.Visible = this.visible;
			}
		}

		/// <summary>
		///   This method checks whether the update counter stored in the registry
		///   differs from the current one.
		/// </summary>
		protected bool IsKeyChanged(string regKey)
		{
			// A missing key, a missing value or a registry error all count as changed.
			bool retValue = true;
			RegistryKey rKey = null;
			try
			{
				rKey = Registry.CurrentUser.OpenSubKey(regKey, false);
				if (rKey != null)
				{
					object updCount = rKey.GetValue("UpdateCounter", null);
					if (updCount != null)
						retValue = !(Convert.ToInt32(updCount) == this.updateCounter);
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

		/// <summary>
		///   Records the command bar in the registry: the default value holds its name, which
		///   InternalAddCmdBar and FindDebris compare against on the next start.
		/// </summary>
		protected void ApplyChanges(string regKey)
		{
			RegistryKey rKey = null;
			try
			{
				rKey = Registry.CurrentUser.CreateSubKey(regKey);
				if (rKey != null)
				{
					rKey.SetValue("", this.commandBarName);
					rKey.SetValue("UpdateCounter", this.updateCounter);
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

		/// <summary>
		///   Updates the host command bar if it is temporary, if forced, or if the update counter
		///   stored under regKey\CommandBars\&lt;CommandBarTag&gt; differs from UpdateCounter.
		///   Temporary bars are never recorded, so they are updated every time.
		/// </summary>
		/// <param name="regKey">The add-in's registry key.</param>
		/// <param name="forceUpdate">If true ignore the Update Counter value.</param>
		internal bool SetProperties(string regKey, bool forceUpdate)
		{
			string barKey = regKey + "\\CommandBars\\" + this.commandBarTag;
			bool retValue = ((this.temporary) || (forceUpdate) || (this.IsKeyChanged(barKey)));

			if (retValue)
			{
				this.UpdateCommandBarObj();
				if (!this.temporary)
					this.ApplyChanges(barKey);
			}
			return retValue;
		}

		/// <summary>
		///   Attaches the controls to the connected host command bar again, for example after
		///   the bar was found in a new Outlook explorer. Controls missing from the bar are
		///   added the way InternalAddCmdBar adds them.
		/// </summary>
		internal void ReconnectControls()
		{
			if (this.addinModule != null && this._IsConnected)
				for (int i = 0; i < this.controls.Count; i++)
					this.addinModule.InternalAddControl(this.controls[i], this, null, true, false);
		}

		/// <summary>
		///   Removes the command bar and its controls from the host application together with
		///   their registry records. As for controls, the host objects are deleted only when the
		///   user closed the add-in; in the other disconnect modes only the links are dropped.
		/// </summary>
		public void Uninstall()
		{
			if (this.addinModule == null)
				return;

			ICommandBar bar = null;
			RegistryKey controlsKey = null;
			string regKey = this.addinModule.RegistryKey;
			try
			{
				if (this.addinModule.DisconnectMode == OBDELIXDisconnectMode.obdelix_dm_UserClosed)
				{
					// A bar that is not connected is looked up by name in the current command
					// bars of the host.
					if (this._IsConnected)
						bar = this.commandBar;
					else
						bar = this.addinModule.FindCommandBarObj(this.commandBarName) as ICommandBar;

					// Without a host type the module has no registry key.
					if (regKey != string.Empty)
						controlsKey = Registry.CurrentUser.OpenSubKey(regKey + "\\Controls", true);
					for (int i = 0; i < this.controls.Count; i++)
						UninstallControl(bar, this.controls[i], controlsKey);

					// A built-in bar belongs to the host; only the add-in's controls are removed.
					if (bar != null && !bar.BuiltIn)
						bar.Delete();

					if (regKey != string.Empty)
						using (RegistryKey barsKey = Registry.CurrentUser.OpenSubKey(regKey + "\\CommandBars", true))
						{
							if (barsKey != null)
								barsKey.DeleteSubKey(this.commandBarTag, false);
						}
				}
				else
				{
					for (int i = 0; i < this.controls.Count; i++)
						DisconnectControl(this.controls[i]);
				}
			}
			catch (Exception ex)
			{
				this.addinModule.DoError(this, ex);
			}
			finally
			{
				if (controlsKey != null)
					controlsKey.Close();
				if (bar != null && bar != this.commandBar)
					Globals.ReleaseComObject(bar);
				this.CommandBarObj = null;
			}
		}
		#endregion OBDELIXCommandBar Members

		#region Support routines
		/// <summary>
		///   Deletes the host control of a component (a popup after its children) and its
		///   registry record. A built-in popup (Id above 1) stays; only its added children go.
		/// </summary>
		private void UninstallControl(ICommandBar bar, OBDELIXCommandBarControl control, RegistryKey controlsKey)
		{
			ICommandBarControl controlObj = null;
			bool builtInPopup = (control is OBDELIXCommandBarPopup) && (control._Id > 1);

			if (control._IsConnected)
				controlObj = control.ControlObj as ICommandBarControl;
			if (controlObj == null)
			{
				if (builtInPopup)
				{
					controlObj = this.addinModule.FindControlObj(bar, control._ControlType, control._Id) as ICommandBarControl;
					if (controlObj == null)
						controlObj = this.addinModule.FindControlObj(control._ControlType, control._Id) as ICommandBarControl;
				}
				else
				{
					controlObj = this.addinModule.FindControlObj(bar, control._ControlType, control._ControlTag) as ICommandBarControl;
					if (controlObj == null)
						controlObj = this.addinModule.FindControlObj(control._ControlType, control._ControlTag) as ICommandBarControl;
				}
			}

			if (control is OBDELIXCommandBarPopup)
			{
				ICommandBarPopup popupObj = controlObj as ICommandBarPopup;
				OBDELIXBaseControlCollection children = (control as OBDELIXCommandBarPopup).Controls;
				for (int i = 0; i < children.Count; i++)
					UninstallControl(popupObj != null ? popupObj.CommandBar : null, children[i], controlsKey);
			}

			try
			{
				if (controlObj != null && !builtInPopup)
					controlObj.Delete(false);
			}
			finally
			{
				if (controlObj != null && controlObj != control.ControlObj)
					Globals.ReleaseComObject(controlObj);
				control.ControlObj = null;
				if (controlsKey != null)
					controlsKey.DeleteSubKey(control._ControlTag, false);
			}
		}

		/// <summary>
		///   Drops the links of a component and, for a popup, of its children.
		/// </summary>
		private void DisconnectControl(OBDELIXCommandBarControl control)
		{
			if (control is OBDELIXCommandBarPopup)
			{
				OBDELIXBaseControlCollection children = (control as OBDELIXCommandBarPopup).Controls;
				for (int i = 0; i < children.Count; i++)
					DisconnectControl(children[i]);
			}
			control.ControlObj = null;
		}

		/// <summary>
		/// The host command bar is looked up again by name. If the lookup fails or throws, the
		/// current connection state is left unchanged.
		/// </summary>
		internal void TryReconnect()
		{
			try
			{
				this.CommandBarObj = this.addinModule.FindCommandBarObj(this.commandBarName);
			}
			catch
			{

			}
		}
		#endregion Support routines
	}
}
