using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using Extensibility;

namespace ObroVik.MSO
{
	/// <summary>
	/// Represents an Add-in Express Add-in Module class. It provides the foundation 
	/// for developing COM add-ins for Microsoft Office (MS Word, MS Excel, MS Outlook, MS PowerPoint, MS Access).
	/// </summary>
	public partial class OBDELIXAddinModule : System.Configuration.Install.Installer, IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
	{
		/// <summary>
		/// Returns an instance of the AppDomain class that represents the application domain in which the add-in/assembly is running. 
		/// </summary>
		[Browsable(false)]
		public AppDomain OBDELIXAppDomain 
		{ 
			get 
			{ 
				return AppDomain.CurrentDomain;
			} 
		}

		/// <summary> 
		/// Returns a ProgID of the class/module (e.g. "MyAddIn.Connect").
		/// </summary>
		/// <returns>ProgID of the class/module</returns>
		public string GetProgID()
		{
			string retValue;
			object[] attributes;
			ProgIdAttribute ProgIDAttr;

			// A non-empty ShimProgID always wins. Only when it is empty is the ProgId attribute
			// declared on the concrete type read. If that attribute is absent, the empty
			// shimProgID is returned.
			if (this.shimProgID == string.Empty)
			{
				attributes = this.GetType().GetCustomAttributes(false);

				foreach (System.Attribute Attr in attributes)
				{
					// The attribute is matched by its full type name rather than by type identity.
					if (Globals.CompareOBDELIXStrings(Attr.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute"))
					{
						ProgIDAttr = (ProgIdAttribute) Attr;
						retValue = ProgIDAttr.Value;
						return retValue;
					}
				}
			}

			return shimProgID;
		}
		/// <summary>
		/// Gets or sets an image list that will be used to add icons to command bar buttons.
		/// </summary>
		/// <value>
		/// An image list that depends on the specified value. The default value is null.
		/// </value>
		[DescriptionAttribute("Gets or sets an image list that will be used to add icons to command bar buttons.")] 
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((string)null)]
		public ImageList Images 
		{
			get { return imageList; } 
			set { imageList = value; }
		}
		/// <summary>
		/// Returns the Help text for the installer.
		/// </summary>
		[BrowsableAttribute(false)]
		public override string HelpText
		{
			get
			{
				return "Add-in Express .NET MS Office Add-ins installer";
			}
		}

		/// <summary>
		/// Gets or sets the installer that contains this installer.
		/// </summary>
		[BrowsableAttribute(false)]
		public new System.Configuration.Install.Installer Parent
		{
			get
			{
				return base.Parent;
			}
			set
			{
				base.Parent = value;
			}
		}

		/// <summary>
		/// Specifies the ICommandBars object.
		/// </summary>
		[BrowsableAttribute(false)]
		public object CommandBarsObj
		{
			get
			{
				return icmdBars;
			}
			set
			{
				// The previous command bars RCW is released before it is replaced, so a second
				// assignment does not keep the old COM reference alive. A value that is not an
				// _ICommandBars is stored as null.
				if (icmdBars !=null)
					Globals.ReleaseComObject(icmdBars);
				icmdBars = value as _ICommandBars;
			}
		}
		/// <summary>
		/// Returns the start mode.
		/// </summary>
		[BrowsableAttribute(false)]
		public OBDELIXStartMode StartMode
		{
			get
			{
				return startMode;
			}
		}
		/// <summary>
		/// Returns the connect mode.
		/// </summary>
		[BrowsableAttribute(false)]
		public OBDELIXConnectMode ConnectMode
		{
			get 
			{
				return connectMode;
			}
		}
		/// <summary>
		/// Returns the disconnect mode. 
		/// </summary>
		internal OBDELIXDisconnectMode DisconnectMode
		{
			get
			{
				return disconnectMode;
			}
		}
		[BrowsableAttribute(false)]
		public object HostApplication
		{ 
			get
			{
				return applicationObject;
			}
		}
		/// <summary>
		/// Returns the Microsoft Office host added-in.
		/// </summary>
		[BrowsableAttribute(false)]
		public object COMAddinObj
		{ 
			get
			{
				return comAddinObj;
			}
		}
		/// <summary>
		/// Returns the number of command bar objects stored in this add-in module.
		/// </summary>
		[BrowsableAttribute(false)]
		public int CommandBarsCount
		{ 
			get
			{
				return cmdByIndex.Count;
			}
		}
		/// <summary>
		/// Gets or sets the outlook property page's progId.
		/// </summary>
		[
		CategoryAttribute("Microsoft Outlook"), 
		DescriptionAttribute("Gets or sets a ProgID of the property page that will be added to the main Outlook Options dialog box."),
		EditorAttribute(typeof(OBDELIXProgIdEditor), typeof(UITypeEditor)), 
		BrowsableAttribute(true),
		DefaultValueAttribute("")
		]
		public string PageProgID
		{ 
			get
			{
				return pageProgID;
			}
			set
			{
				pageProgID = value;
			}
		}
		/// <summary>
		/// Gets or sets the Outlook property page's caption.
		/// </summary>
		[
		CategoryAttribute("Microsoft Outlook"), 
		DescriptionAttribute("Gets or sets a title of the property page that will be added to the main Outlook Options dialog box."),
		BrowsableAttribute(true),
		DefaultValueAttribute("")
		]
		public string PageTitle
		{ 
			get
			{
				return pageTitle;
			}
			set
			{
				pageTitle = value;
			}
		}
		/// <summary>
		/// Gets or sets the add-in name.
		/// </summary>
		[
		DescriptionAttribute("Gets or sets a name of the add-in."),
		BrowsableAttribute(true),
		DefaultValueAttribute("")
		]
		public string AddinName
		{ 
			get
			{
				return addinName;
			}
			set
			{
				addinName = value;
			}
		}
		/// <summary>
		/// Specifies if the shortcuts is processed by the add-in.
		/// </summary>
		[
		DescriptionAttribute("Specifies if the shortcuts is processed by the add-in."),
		BrowsableAttribute(true),
		DefaultValueAttribute(false)
		]
		public bool HandleShortcuts
		{
			get
			{
				return handleShortcuts;
			}
			set
			{
				// The hook and window are rebuilt only when the value actually changes, so setting
				// the same value again is a no-op.
				if (handleShortcuts != value)
				{
					handleShortcuts = value;
					// The hook is never installed at design time or before a host application type
					// is known. The flag is still stored, though.
					if (!this.DesignMode && applicationType != OBDELIXOfficeHostApp.ohaNone)
					{
						// Any existing hook and messaging window are torn down first. This means
						// toggling the property never leaves two keyboard hooks on the thread.
						if (hostWndHook != 0)
						{
							Win32.UnhookWindowsHookEx(hostWndHook);
							hostWndHook = 0;
						}
						if (this.nativeWindow != null)
						{
							this.nativeWindow.Dispose();
							this.nativeWindow = null;
						}
						if (handleShortcuts == true)
						{
							// Each messaging window gets a fresh GUID caption in braces format, so
							// windows from separate modules or re-creations do not share a
							// caption.
							nativeCaption = Guid.NewGuid().ToString("B");

							// Create an instance of InternalWindow to assign handle, etc.                
							nativeWindow = new InternalMessaging(nativeCaption, this);

							// Installs a hook procedure to monitors messages.
							keyboardProc = new Win32.KeyboardHookProc(GetMsgProc);
							// Both delegates are held in fields. The native hook keeps only a
							// function pointer, so a collected delegate would leave the hook
							// calling freed code.
							sendAsyncProc = new Win32.SendAsyncProc(SendAsyncProcHandler);

							// A thread-local keyboard hook on the calling thread. It therefore
							// sees only keystrokes delivered to the host thread that set this
							// property.
							hostWndHook = Win32.SetWindowsHookEx(Win32.WH_KEYBOARD, keyboardProc, IntPtr.Zero, AppDomain.GetCurrentThreadId());
						}
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value whether an add-in is registered for all users on the current PC.
		/// </summary>
		[
		DescriptionAttribute("Gets or sets the value whether an add-in is registered for all users on the current PC."),
		BrowsableAttribute(true),
		DefaultValueAttribute("")
		]
		public bool RegisterForAllUsers
		{ 
			get
			{
				return registerForAllUsers;
			}
			set
			{
				registerForAllUsers = value;
			}
		}
		/// <summary>
		/// Gets or sets a ProgID of a shim.
		/// </summary>
		[
		BrowsableAttribute(true),
		DefaultValueAttribute(""),
		DescriptionAttribute("Gets or sets a ProgID of a shim.")
		]
		public string ShimProgID
		{ 
			get
			{
				return shimProgID;
			}
			set
			{
				shimProgID = value;
			}
		}
		/// <summary>
		/// Specifies to show alerts when an add-in has being installed and the host is not closed.
		/// </summary>
		[
		DescriptionAttribute("Specifies to show alerts when an add-in has being installed and the host is not closed."),
		BrowsableAttribute(true),
		DefaultValueAttribute(false)
		]
		public bool DisplayAlerts
		{ 
			get
			{
				return displayAlerts;
			}
			set
			{
				displayAlerts = value;
			}
		}
		/// <summary>
		/// Specifies what host applications will be supported by the add-in.
		/// </summary>
		[
		DescriptionAttribute("Specifies what host applications will be supported by the add-in."),
		EditorAttribute(typeof(OBDELIXSupportedAppsEditor), typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All),
		TypeConverter(typeof(OBDELIXHostAppSetConvertor)),
		BrowsableAttribute(true),
		DefaultValueAttribute(OBDELIXOfficeHostApp.ohaUnknown)
		]
		public OBDELIXOfficeHostApp SupportedApps
		{
			get
			{ 
				return obdelixHostAppSet;
			}
			set
			{
				obdelixHostAppSet = value;
			}
		}
		/// <summary>
		/// Returns a host type: a type of Microsoft Office application specified by the end user.
		/// </summary>
		/// <remarks>
		/// The property should have a value before MSO performs any add-in interface operations.
		/// </remarks>
		[BrowsableAttribute(false)]
		public OBDELIXOfficeHostApp HostType
		{ 
			get
			{
				return applicationType;
			}
		}
		/// <summary>
		/// Specifies how the add-in will be loaded by the host app.
		/// </summary>
		[
		DescriptionAttribute("Specifies how the add-in will be loaded by the host app."),
		EditorAttribute(typeof(OBDELIXLoadBehaviorEditor), typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All),
		TypeConverter(typeof(OBDELIXLoadBehaviorConvertor)),
		BrowsableAttribute(true),
		DefaultValueAttribute(OBDELIXLoadBehavior.lbLoadAtStartup | OBDELIXLoadBehavior.lbConnected)
		]
		public OBDELIXLoadBehavior LoadBehavior
		{ 
			get
			{
				return loadBehavior;
			}
			set
			{ 
				loadBehavior = value;	
			}
		}
		/// <summary>
		/// Gets or sets an add-in description string that will be available in Microsoft Office applications.
		/// </summary>
		[
		DescriptionAttribute("Gets or sets an add-in description."),
		EditorAttribute(typeof(OBDELIXDescriptionEditor), typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All),
		BrowsableAttribute(true),
		DefaultValueAttribute("")
		]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}
		/// <summary>
		/// Returns a host application name.
		/// </summary>
		[BrowsableAttribute(false)]
		public string HostName
		{
			get
			{
				return applicationName;
			}
		}
		/// <summary>
		/// Gets a collection of folder property pages stored in this add-in module.
		/// </summary>
		[
		CategoryAttribute("Microsoft Outlook"), 
		DescriptionAttribute("Gets a collection of Outlook property pages related to folders."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		BrowsableAttribute(true)
		]
		public OBDELIXOlFolderPageCollection FolderPages
		{
			get
			{
				return folderPages;
			}
		}
		/// <summary>
		/// Returns a host application version.
		/// </summary>
		[BrowsableAttribute(false)]
		public string HostVersion
		{
			get
			{
				return hostVersion;
			}
		}

		/// <summary>
		/// Gets a collection of additional add-in modules.
		/// </summary>
		[
		DescriptionAttribute("Gets a collection of additional add-in modules."),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public OBDELIXAddinAdditionalModuleCollection Modules
		{
			get
			{
				return modules;
			}
		}
		/// <summary>
		/// Gets the base (install) registry key for the add-in module.
		/// </summary>
		[BrowsableAttribute(false)]
		public string RegistryKey
		{
			get
			{
				// With no host type there is no registry key to build, so an empty string is
				// returned rather than a path.
				if (applicationType != OBDELIXOfficeHostApp.ohaNone)
					return GetRegKey(applicationType, GetProgID());
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Returns the container that contains the command bar objects.
		/// </summary>
		public virtual System.ComponentModel.IContainer GetContainer()
		{
			return null;
		}

		/// <summary>
		/// Returns a particular from the internal list of command bars according to a specified index. 
		/// </summary>
		/// <param name="index">The index of a command bar object.</param>
		/// <returns>A command bar object with the specified index.</returns>
		public OBDELIXCommandBar CommandBars(int index)
		{
			// Out-of-range indexes and a module without components yield null instead of throwing.
			if ((obdelixComponents != null) && (index >= 0) && (index < cmdByIndex.Count))
				return cmdByIndex[index] as OBDELIXCommandBar;
			return null;
		}
		/// <summary>
		/// Returns a command bar index given a command bar name.
		/// </summary>
		/// <param name="commandBarName">The command bar name.</param>
		/// <returns>A command bar index or -1, if there is no command bar object with the specified name.</returns>
		public int CommandBarIndexByName(string commandBarName)
		{
			OBDELIXCommandBar cmdBar;

			// An empty name never matches and returns -1. Names are compared with
			// CompareOBDELIXStrings, and the first match in index order wins.
			if ((obdelixComponents != null) && (commandBarName != string.Empty))
			{
				for (int i=0; i<cmdByIndex.Count; i++)
				{
					cmdBar = cmdByIndex[i] as OBDELIXCommandBar;
					if ((cmdBar != null) && (Globals.CompareOBDELIXStrings(cmdBar.CommandBarName, commandBarName)))
						return i;
				}			
			}
			return -1;
		}
		/// <summary>
		/// Returns a command bar object given a command bar name.
		/// </summary>
		/// <param name="commandBarName">The command bar name.</param>
		/// <returns>A command bar object or null, if there is no command bar object with the specified name.</returns>
		public OBDELIXCommandBar CommandBarByName(string commandBarName)
		{
			OBDELIXCommandBar cmdBar;
			if ((obdelixComponents != null) && (commandBarName != string.Empty))
			{
				for (int i=0; i<cmdByIndex.Count; i++)
				{
					cmdBar = cmdByIndex[i] as OBDELIXCommandBar;
					if ((cmdBar != null) && (Globals.CompareOBDELIXStrings(cmdBar.CommandBarName, commandBarName)))
						return cmdBar;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns a command bar object given a command bar tag.
		/// </summary>
		/// <param name="commandBarTag">The command bar tag.</param>
		/// <returns>A command bar object or null, if there is no command bar object with the specified tag.</returns>
		public OBDELIXCommandBar CommandBarByTag(string commandBarTag)
		{
			OBDELIXCommandBar cmdBar;
			if ((obdelixComponents != null) && (commandBarTag != string.Empty))
			{
				for (int i=0; i<cmdByIndex.Count; i++)
				{
					cmdBar = cmdByIndex[i] as OBDELIXCommandBar;
					if ((cmdBar != null) && (Globals.CompareOBDELIXStrings(cmdBar.CommandBarTag, commandBarTag)))
						return cmdBar;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the index of the specified command bar object in the Command Bars collection.
		/// </summary>
		/// <param name="commandBar">The command bar object in the Command Bars collection.</param>
		/// <returns>An integer value that is an index of the specified command bar object.</returns>
		public int CommandBarIndexOf(OBDELIXCommandBar commandBar)
		{
			// Matching uses Equals against the stored entry, not the command bar name.
			if ((obdelixComponents != null) && (commandBar != null))
			{
				for (int i=0; i<cmdByIndex.Count; i++)
					if (cmdByIndex[i].Equals(commandBar))
						return i;
			}
			return -1;
		}
		/// <summary>
		/// Creates a new floating command bar object that is not temporary.
		/// </summary>
		/// <param name="commandBarType">The type of the object. Should be a type from the System.Type.</param> 
		/// <param name="commandBarName">The name of the new command bar.</param> 
		/// <returns>The new command bar object.</returns>
		public OBDELIXCommandBar CommandBarAdd(System.Type commandBarType, string commandBarName)
		{
			return CommandBarAdd(commandBarType, commandBarName, OBDELIXMsoBarPosition.obdelixMsoBarFloating, false);
		}
		/// <summary>
		/// Creates a new command bar object.
		/// </summary>
		/// <param name="commandBarType">The type of the object. Should be a type from the System.Type.</param> 
		/// <param name="commandBarName">The name of the new command bar.</param> 
		/// <param name="position">Specifies the location of the command bar.</param> 
		/// <param name="temporary">True to create a temporary command bar that will not be saved.</param> 
		/// <returns>The new command bar object.</returns>
		public OBDELIXCommandBar CommandBarAdd(System.Type commandBarType, string commandBarName, OBDELIXMsoBarPosition position, bool temporary)
		{
			OBDELIXCommandBar obdelixCommandBar;
			object normalTemplate;
			string strNormalTemplate;
			string strObdelixTemplate;
			object objTemplate;

			if ((obdelixComponents != null) && (commandBarName != string.Empty))
			{
				// Only these three type names are accepted. Anything else shows a message box and
				// returns null before any host object is touched.
				if ((!Globals.CompareOBDELIXStrings(commandBarType.Name, "OBDELIXCommandBar")) && (!Globals.CompareOBDELIXStrings(commandBarType.Name, "OBDELIXOlExplorerCommandBar")) && (!Globals.CompareOBDELIXStrings(commandBarType.Name, "OBDELIXOlInspectorCommandBar")))
				{
					MessageBox.Show("Unsupported type.", "Add-in Express .NET",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return null;
				}

				// A bar already registered under this name is reused and reconfigured instead of
				// creating a duplicate.
				obdelixCommandBar = CommandBarByName(commandBarName);

				try
				{
					switch(commandBarType.Name)
					{ 
						case "OBDELIXCommandBar":
							if (obdelixCommandBar == null)
								obdelixCommandBar = new OBDELIXCommandBar();
							break;
						case "OBDELIXOlExplorerCommandBar":
							// Outlook explorer and inspector bars are returned as null in any
							// other host.
							if (this.HostType == OBDELIXOfficeHostApp.ohaOutlook)
							{
								if (obdelixCommandBar == null)
									obdelixCommandBar = new OBDELIXOlExplorerCommandBar();
							}
							else
							{
								return null;
							}
							break;
						case "OBDELIXOlInspectorCommandBar":
							if (this.HostType == OBDELIXOfficeHostApp.ohaOutlook)
							{
								if (obdelixCommandBar == null)
									obdelixCommandBar = new OBDELIXOlInspectorCommandBar();
							}
							else
							{
								return null;
							}
							break;
						default:
							MessageBox.Show("Unsupported type.", "Add-in Express .NET",
								MessageBoxButtons.OK, MessageBoxIcon.Stop);
							break;
					}
					
					if (obdelixCommandBar != null)
					{
						obdelixCommandBar.AddinModule = this;
						obdelixCommandBar.CommandBarName = commandBarName;
						obdelixCommandBar.Position = position;
						obdelixCommandBar.Temporary = temporary;
						// The bar is first attached to an existing host bar with this name. A new
						// host bar is added only when none was found.
						obdelixCommandBar.CommandBarObj = FindCommandBarObj(commandBarName);

						try
						{
							if (!obdelixCommandBar._IsConnected)
							{
								obdelixCommandBar.CommandBarObj = icmdBars.Add(commandBarName, position, Type.Missing, temporary);
								// When the host's Add call still leaves the bar unconnected, this
								// throw sends control to the catch below, which disposes the
								// wrapper and returns null.
								if (!obdelixCommandBar._IsConnected)
									throw new ApplicationException();
							}
						}
						catch
						{
							if (obdelixCommandBar != null)
								obdelixCommandBar.Dispose();
							return null;
						}

						if (obdelixCommandBar._IsConnected)
						{
							this.AddToContainer(obdelixCommandBar);
							// The local name starts equal to the requested name once the bar is
							// connected.
							obdelixCommandBar.CommandBarNameLocal = obdelixCommandBar.CommandBarName;

							// In Word a bar created in another template context is moved into the
							// Normal template. It is copied first and then deleted from the
							// source, so the bar is never absent from both.
							if (this.HostType == OBDELIXOfficeHostApp.ohaWord)
							{
								normalTemplate = applicationObject.GetType().InvokeMember("NormalTemplate", BindingFlags.GetProperty,
									null, this.applicationObject, null);
								if (normalTemplate != null)
								{
									strNormalTemplate = Convert.ToString(normalTemplate.GetType().InvokeMember("FullName", BindingFlags.GetProperty,
										null, normalTemplate, null));
									if (obdelixCommandBar.Context != strNormalTemplate)
									{
										strObdelixTemplate = obdelixCommandBar.Context;
										try
										{
											applicationObject.GetType().InvokeMember("OrganizerCopy", BindingFlags.InvokeMethod,
												null, this.applicationObject, new Object[] {strObdelixTemplate, strNormalTemplate, 
																  obdelixCommandBar.CommandBarName, 2});
							
											applicationObject.GetType().InvokeMember("OrganizerDelete", BindingFlags.InvokeMethod,
												null, this.applicationObject, new Object[] {strObdelixTemplate,
																  obdelixCommandBar.CommandBarName, 2});
					
											// The source template is marked saved after the
											// organizer edits, so Word does not treat the removal
											// as an unsaved change. Its COM reference is released
											// here.
											objTemplate = FindWordTemplate(strObdelixTemplate);
											if (objTemplate != null)
											{
												objTemplate.GetType().InvokeMember("Saved", BindingFlags.SetProperty,
													null, objTemplate, new Object[] {true});
												Globals.ReleaseComObject(objTemplate);
											}
										}
										catch
										{}
									}
								}
							}
						                                        
							return obdelixCommandBar;
						}
					}
				}
				catch
				{
					if (obdelixCommandBar != null)
						obdelixCommandBar.Dispose();
				}
			}
			return null;
		}   
		  
		/// <summary>
		/// Adds a command bar object to a container.
		/// </summary>
		public OBDELIXCommandBar AddToContainer(OBDELIXCommandBar cmdBar)
		{
			if ((GetContainer() != null) && (CommandBarByName(cmdBar.CommandBarName) == null))
			{
				// The key equals the current entry count, so the bar is appended at the next
				// index, e.g. with 3 bars it is stored under key 3. A bar whose name is already
				// registered is not added.
				this.cmdByIndex[this.cmdByIndex.GetKeyList().Count] = cmdBar;
				GetContainer().Add(cmdBar);
				return cmdBar;
			}
			return null;
		}
		/// <summary>
		/// Adds a command bar button or a control with a drop-down list object to a container.
		/// </summary>
		public OBDELIXCommandBarControl AddToContainer(OBDELIXCommandBarControl control)
		{
			// Controls are keyed by tag, and a second control with the same tag is rejected with a
			// null result.
			if ((GetContainer() != null) && (crlByTag[control._ControlTag] == null))
			{
				crlByTag[control._ControlTag] = control;
				GetContainer().Add(control);
				return control;
			}
			return null;
		}
		/// <summary>
		/// Removes a command bar object from a container.
		/// </summary>
		public void DeleteFromContainer(OBDELIXCommandBar cmdBar)
		{
			// In external connect mode the bookkeeping and container are left untouched.
			if ((GetContainer() != null) && (connectMode != OBDELIXConnectMode.obdelix_cm_External))
			{
				int index = cmdByIndex.IndexOfValue(cmdBar);
				if (index >= 0)
				{
					int last = cmdByIndex.Count - 1;
					for (int i = index; i < last; i++)
						cmdByIndex[i] = cmdByIndex[i + 1];
					cmdByIndex.Remove(last);
				}
				GetContainer().Remove(cmdBar);
			}
		}
		/// <summary>
		/// Removes a command bar button or a control with a drop-down list object from a container.
		/// </summary>
		public void DeleteFromContainer(OBDELIXCommandBarControl control)
		{
			if ((GetContainer() != null) && (connectMode != OBDELIXConnectMode.obdelix_cm_External))
			{
				crlByTag.Remove(control.ControlTag); 
				GetContainer().Remove(control); 
			}
		}
		/// <summary>
		/// Finds a command bar in the  CommandBars collection.
		/// </summary>
		/// <param name="cmdBarName">The name of a searched command bar.</param>
		/// <returns>A System.Object that represents a command bar with the specified name.</returns>
		public object FindCommandBarObj(string cmdBarName)
		{
			_ICommandBars cmdBars;
			// The command bars object is fetched lazily on first lookup and cached through
			// CommandBarsObj.
			if (CommandBarsObj == null)
				CommandBarsObj = GetAppCommandBars();
			if (CommandBarsObj != null)
			{
				cmdBars = CommandBarsObj as _ICommandBars;
				try
				{
					// When the host version starts with "9.", bars are found by a 1-based linear
					// scan comparing names. Other versions use the collection's name indexer. Any
					// COM error produces null.
					if (Globals.IndexOfOBDELIXString(hostVersion, "9.") == 0) // MS Office Excel/Word/Outlook 2000
					{
						for (int i=1; i<=cmdBars.Count; i++)
						{
							if (Globals.CompareOBDELIXStrings(cmdBars[i].Name, cmdBarName))
								return cmdBars[i];
						}
					}
					else
					{
						return cmdBars[cmdBarName];
					}
				}
				catch
				{}
			}
			return null;
		}
		/// <summary>
		/// Finds a control in the collection of commands bars.
		/// </summary>
		/// <param name="cmdBar">The command bar object</param>
		/// <param name="type">The MsoControlType of a searched control.</param>
		/// <param name="id">The identification number of a searched control.</param>
		/// <returns>A control that matches the specified criteria.</returns>
		public object FindControlObj(object cmdBar, object type, int id)
		{
			if (cmdBar != null)
			{
				try
				{
					// A missing, null or custom control type searches without a type filter, so
					// only the id or tag narrows the match. The final true asks FindControl to
					// search sub-controls recursively.
					if ((type != null) && (type != Type.Missing) && (!type.Equals(MsoControlType.msoControlCustom)))
						return (cmdBar as ICommandBar).FindControl((MsoControlType) type, id, Type.Missing, Type.Missing, true);
					else
						return (cmdBar as ICommandBar).FindControl(Type.Missing, id, Type.Missing, Type.Missing, true);	
				}
				catch
				{}
			}
			return null;
		}
		/// <summary>
		/// Finds a control in the collection of commands bars.
		/// </summary>
		/// <param name="cmdBar">The command bar object</param>
		/// <param name="type">The MsoControlType of a searched control.</param>
		/// <param name="tag">The tag of a searched control.</param>
		/// <returns>A control that matches the specified criteria.</returns>
		public object FindControlObj(object cmdBar, object type, string tag)
		{
			if (cmdBar != null)
			{
				try
				{
					if ((type != null) && (type != Type.Missing) && (!type.Equals(MsoControlType.msoControlCustom)))
						return (cmdBar as ICommandBar).FindControl((MsoControlType) type, Type.Missing, tag, Type.Missing, true);	
					else
						return (cmdBar as ICommandBar).FindControl(Type.Missing, Type.Missing, tag, Type.Missing, true);	
				}
				catch
				{}
			}
			return null;
		}
		/// <summary>
		/// Finds a control in the collection of commands bars.
		/// </summary>
		/// <param name="type">The MsoControlType of a searched control.</param>
		/// <param name="id">The identification number a searched control.</param>
		/// <returns>A control that matches the specified criteria.</returns>
		public object FindControlObj(object type, int id)
		{
			if (CommandBarsObj == null)
				CommandBarsObj = GetAppCommandBars();
			if (CommandBarsObj != null)
			{
				try
				{
					// This overload searches the whole CommandBars collection rather than one bar.
					if ((type != null) && (type != Type.Missing) && (!type.Equals(MsoControlType.msoControlCustom)))
						return icmdBars.FindControl((MsoControlType) type, id, Type.Missing, Type.Missing);
					else
						return icmdBars.FindControl(Type.Missing, id, Type.Missing, Type.Missing);	
				}
				catch
				{}
			}
			return null;
		}
		/// <summary>
		/// Finds a control in the collection of commands bars.
		/// </summary>
		/// <param name="type">The MsoControlType of a searched control.</param>
		/// <param name="tag">The tag of a searched control.</param>
		/// <returns>A control that matches the specified criteria.</returns>
		public object FindControlObj(object type, string tag)
		{
			if (CommandBarsObj == null)
				CommandBarsObj = GetAppCommandBars();
			if (CommandBarsObj != null)
			{
				try
				{
					if ((type != null) && (type != Type.Missing) && (!type.Equals(MsoControlType.msoControlCustom)))
						return icmdBars.FindControl((MsoControlType) type, Type.Missing, tag, Type.Missing);
					else
						return icmdBars.FindControl(Type.Missing, Type.Missing, tag, Type.Missing);
				}
				catch
				{}
			}
			return null;
		}

		private void DoExtensionEvent(System.Guid extID, string eventName, object[] args)
		{
			OBDELIXExtensionsSinkClass sink;

			try
			{
				// Every sink on the extension's connection point receives the event in turn. The
				// first exception stops delivery to the remaining sinks and is reported through
				// DoError, wrapped with the extensions ID.
				ConnectionPoint sinks = FindSink(extID);
				if (sinks != null)
				{
					foreach(object obj in sinks)
					{
						sink = (OBDELIXExtensionsSinkClass) obj;
						sink.DoEvent(eventName, args);
					}
				}
			}
			catch(Exception ex)
			{
				this.DoError(this, OBDELIXExtensionsException.Wrap(ex, Consts.OBDELIXExtensionsID.ToString("D")));
			}
		}
		private void CollectControls(OBDELIXBaseControlCollection controls)
		{
			OBDELIXCommandBarControl control;
			string shortcutText;
			string shortcut;
			int ampPos;

			// Buttons are indexed by upper-cased shortcut text and by the letter after the first
			// ampersand in the caption. For example, a caption "&Save" registers "ALT+S". A later
			// control with the same key replaces an earlier one. A trailing ampersand with no
			// following letter is skipped.
			for(int i=0; i<controls.Count; i++)
			{
				control = controls[i];
				if (control._ControlType.Equals(MsoControlType.msoControlButton))
				{
					shortcutText = control.AsButton.ShortcutText;
					if ((shortcutText != null) && (shortcutText != string.Empty))
						crlByShortcut[Globals.ToUpperOBDELIXString(control.AsButton.ShortcutText)] = control;

					shortcutText = control.AsButton.Caption;
					ampPos = Globals.IndexOfOBDELIXString(shortcutText, "&");
					if ((ampPos >= 0) && (shortcutText.Length > (ampPos+1)))
					{
						shortcut = Globals.ToUpperOBDELIXString(shortcutText.Substring(ampPos+1, 1));
						crlByShortcut["ALT+" + shortcut] = control;
					}
				}
				// Popups contribute their child controls recursively, so nested buttons get
				// shortcuts too.
				if (control._ControlType.Equals(MsoControlType.msoControlPopup))
				{
					CollectControls(control.AsPopup.Controls);
				}
			}
		}

		internal bool CheckExplorerCommandBarVisible(string barFolderName, string expFolderName, OBDELIXFolderNamesCollection folders, 
			OBDELIXOlExplorerItemTypes barItemTypes, int expItemClass)
		{
			bool barVisible = false; 
			// Item types are checked first, so a folder match alone never makes the bar visible.
			if (this.CheckOlExplorerItemTypes(barItemTypes, expItemClass))
			{
				// An empty folder name or "*" means any folder. Otherwise the explorer's folder
				// must appear in the folder list or equal the bar's folder name.
				if ((barFolderName == string.Empty) || (Globals.CompareOBDELIXStrings(barFolderName, "*")))
					barVisible = true;
				else if ((folders.IndexOfString(expFolderName) >= 0) || (Globals.CompareOBDELIXStrings(barFolderName, expFolderName)))
					barVisible = true;
			}

			return barVisible;
		}
		internal bool CheckInspectorCommandBarVisible(string barFolderName, string insFolderName, OBDELIXFolderNamesCollection folderNames, 
			OBDELIXOlInspectorItemTypes barItemTypes, int itemClass)
		{
			// The same folder rules as explorer bars apply, combined with the inspector item type
			// check.
			return ((barFolderName == string.Empty) || (Globals.CompareOBDELIXStrings(barFolderName, "*")) || 
				(Globals.CompareOBDELIXStrings(barFolderName, insFolderName)) || 
				(folderNames.IndexOfString(insFolderName) >= 0)) && (this.CheckOlInspectorItemTypes(barItemTypes, itemClass));  
		}

		#region UCOMIConnectionPointContainer Members

		void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid sinkID, out UCOMIConnectionPoint cp)
		{
			cp = FindSink(sinkID);
		}

		void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints cps)
		{
			// The container acts as its own enumerator, so every enumeration shares one cursor.
			cps = this;
		}

		#endregion

		#region UCOMIEnumConnectionPoints Members

		void UCOMIEnumConnectionPoints.Clone(out UCOMIEnumConnectionPoints cps)
		{
			// Clone returns this same object, so a clone shares the cursor instead of copying it.
			cps = this;
		}

		int UCOMIEnumConnectionPoints.Next(int celt, UCOMIConnectionPoint[] rgelt, out int pceltFetched)
		{
			pceltFetched = 0;

			for (int i = 0; (i < celt) && (this.currentConnection + 1 < this.connPoints.Count); i++)
			{
				this.currentConnection ++;
				rgelt.SetValue(((TagAndObject)this.connPoints[this.currentConnection]).Cargo, pceltFetched);
				pceltFetched++;
			}
			return (pceltFetched == celt) ? 0 : 1;
		}

		int UCOMIEnumConnectionPoints.Reset()
		{
			// The cursor starts at -1 because Next advances before reading, so the first element
			// fetched is index 0.
			this.currentConnection = -1;
			return 0;
		}
 
		int UCOMIEnumConnectionPoints.Skip(int i)
		{
			if ((this.currentConnection + i) <= this.connPoints.Count)
			{
				this.currentConnection += i;
				return 0;
			}
			return 1;
		}

		#endregion

		/// <summary>
		/// For internal use only.
		/// </summary>
		public static object CallProxyMethod(object proxy, string name, object[] args)
		{
			// Only transparent remoting proxies are called. A null or local object yields null
			// without any invocation. The named member is invoked on the proxy by reflection, with
			// the target name and arguments passed through.
			if ((proxy != null) && (RemotingServices.IsTransparentProxy(proxy)))
			{
				Type type = proxy.GetType();
				return type.InvokeMember("CallMethod", BindingFlags.InvokeMethod, null, proxy, new object[]{name, args});
			}
			return null;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		public static object GetProxyProperty(object proxy, string name, object[] index)
		{
			if ((proxy != null) && (RemotingServices.IsTransparentProxy(proxy)))
			{
				Type type = proxy.GetType();
				return type.InvokeMember("GetProperty", BindingFlags.InvokeMethod, null, proxy, new object[]{name, index});
			}
			return null;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		public static object GetProxyProperty(object proxy, string name)
		{
			if ((proxy != null) && (RemotingServices.IsTransparentProxy(proxy)))
			{
				Type type = proxy.GetType();
				return type.InvokeMember("GetProperty", BindingFlags.InvokeMethod, null, proxy, new object[]{name});
			}
			return null;
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		public static void SetProxyProperty(object proxy, string name, object value)
		{
			// A null or non-proxy object leaves the call silently without effect.
			if ((proxy != null) && (RemotingServices.IsTransparentProxy(proxy)))
			{
				Type type = proxy.GetType();
				type.InvokeMember("SetProperty", BindingFlags.InvokeMethod, null, proxy, new object[]{name, value});
			}
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		public static void SetProxyProperty(object proxy, string name, object value, object[] index)
		{
			if ((proxy != null) && (RemotingServices.IsTransparentProxy(proxy)))
			{
				Type type = proxy.GetType();
				type.InvokeMember("SetProperty", BindingFlags.InvokeMethod, null, proxy, new object[]{name, value, index});
			}
		}
	}
}
