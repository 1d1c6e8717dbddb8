/*
 * Hosts this Office COM add-in module, which acts as the IDTExtensibility2 entry point and as an
 * installer. InitializeComponent builds empty lookup lists, a disabled 250 ms timer and one
 * connection point for extension sinks. OnStartupComplete calls SetHostApplication first, and
 * every later step branches on applicationType: it reads or creates the per-user registry key,
 * raises AddinInitialize and AddinStartupComplete to .NET handlers and then to each extension
 * sink, attaches the one event sink helper for that host, and can install a thread keyboard hook.
 * OnBeginShutdown raises AddinBeginShutdown and does host-specific cleanup, and Dispose(true) runs
 * FinalizeComponent to unhook, dispose sinks and components, and release the host object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Install;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObroVik.MSO;

namespace ObroVik.MSO {
	[Designer(typeof(AddinModuleDesigner), typeof(IRootDesigner)),
	Guid("8373210C-24AF-4561-9AE9-C829C4922415"),
	ToolboxItem(false),
	RunInstaller(true)]
	public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints {
		/// <summary>
		/// Host application object. This file reaches it only through late-bound InvokeMember
		/// calls, and FinalizeComponent releases it last, after everything that uses it.
		/// </summary>
		private object applicationObject;
		private ICOMAddIn comAddinObj;
		private IContainer obdelixComponents;
		/// <summary>
		/// Released through Globals.ReleaseComObject in FinalizeComponent when it is not null.
		/// </summary>
		private _ICommandBars icmdBars;
		/// <summary>
		/// Host event sinks. OnStartupComplete creates only the one that matches applicationType,
		/// and FinalizeComponent disposes only that one.
		/// </summary>
		private WordApplicationEvents_BaseLogic wordEvents;
		private OlApplicationEvents_BaseLogic outlookEvents;
		private OlExplorersEvents_SinkHelper explorersEvents;
		private OlInspectorsEvents_SinkHelper inspectorsEvents;
		private OlNameSpaceEvents_SinkHelper nameSpaceEvents;
		private ExcelApplicationEvents_SinkHelper excelEvents;
		private ProjectApplicationEvents_BaseLogic projectEvents;
		private PowerPointApplicationEvents_SinkHelper pptEvents;
		private VisioApplicationEvents_SinkHelper visioEvents;
		private MapPointApplicationEvents_SinkHelper mpEvents;
		private PublisherApplicationEvents_SinkHelper publisherEvents;
		private FrontPageApplicationEvents_SinkHelper fpEvents;
		private System.Collections.ArrayList explorerList;
		private System.Collections.ArrayList inspectorList;
		private OBDELIXRemoteObject remoteModule;

		#region Events
		#region Execution Events
		
		/// <summary>
		/// Backing delegate. The Synchronized accessors lock on this instance, which is the same
		/// monitor that OnStartupComplete takes with lock(this). It is raised before the extension
		/// sinks get "AddinInitialize".
		/// </summary>
		private OBDELIXEvents_EventHandler addinInitialize;
		[Category("Office Add-in"),
		Description("Occurs when the add-in is connected to the host application.")]
		public event OBDELIXEvents_EventHandler AddinInitialize {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.addinInitialize += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.addinInitialize -= value;
			}
		}

		/// <summary>
		/// Raised after Install, or after the MapPoint component wiring, and before the host event
		/// sinks are attached.
		/// </summary>
		private OBDELIXEvents_EventHandler addinStartupComplete;
		[Category("Office Add-in"),
		Description("Fires when the startup of the host application is complete (after the AddInInitialize event).")]
		public event OBDELIXEvents_EventHandler AddinStartupComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.addinStartupComplete += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.addinStartupComplete -= value;
			}
		}
		
		private OBDELIXEvents_EventHandler addinFinalize;
		[Category("Office Add-in"),
		Description("This event fires when the add-in is disconnected from the host application, either programmatically or through the Add-in Manager.")]
		public event OBDELIXEvents_EventHandler AddinFinalize {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.addinFinalize += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.addinFinalize -= value;
			}
		}
		
		/// <summary>
		/// OnBeginShutdown raises this first, before the extension sinks and before any
		/// host-specific cleanup.
		/// </summary>
		private OBDELIXEvents_EventHandler addinBeginShutdown;
		[Category("Office Add-in"),
		Description("This event fires before the host application begins its unloading process.")]
		public event OBDELIXEvents_EventHandler AddinBeginShutdown {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.addinBeginShutdown += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.addinBeginShutdown -= value;
			}
		}
		
		private OBDELIXError_EventHandler onError;
		[Category("Office Add-in"),
		Description("Fires when the add-in code generates an exception.")]
		public event OBDELIXError_EventHandler OnError { 
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.onError += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.onError -= value;
			}
		}
		
		private OBDELIXUninstallControls_EventHandler beforeUninstallControls;
		[Browsable(true),
		Category("Office Add-in"),
		Description("Occurs when uninstalls controls from the host applications.")]
		public event OBDELIXUninstallControls_EventHandler BeforeUninstallControls {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.beforeUninstallControls += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.beforeUninstallControls -= value;
			}
		}
		
		private OBDELIXUninstallControls_EventHandler afterUninstallControls;
		[Browsable(true),
		Category("Office Add-in"),
		Description("Occurs after OBDELIX has uninstalled controls from the host applications.")]
		public event OBDELIXUninstallControls_EventHandler AfterUninstallControls {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				this.afterUninstallControls += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				this.afterUninstallControls -= value;
			}
		}
		#endregion Execution Events
		#endregion Events

		/// <summary>
		/// FinalizeComponent sets this first, so repeated Dispose(true) calls run the cleanup at
		/// most once.
		/// </summary>
		private bool disposed = false;
		private string applicationName = "";
		private OBDELIXOlFolderPageCollection folderPages = null;
		private OBDELIXAddinAdditionalModuleCollection modules = null;

		/// <summary>
		/// Stays ohaUnknown until SetHostApplication runs. While it is unknown, FinalizeComponent
		/// skips all cleanup.
		/// </summary>
		private OBDELIXOfficeHostApp applicationType = OBDELIXOfficeHostApp.ohaUnknown;

		/// <summary>
		/// Part of every registry path built by GetRegKey, together with applicationType.
		/// </summary>
		private string progID = string.Empty;
		/// <summary>
		/// Default flags. OnStartupComplete writes them as an int to the "LoadBehavior" value when
		/// it creates the key.
		/// </summary>
		private OBDELIXLoadBehavior loadBehavior = OBDELIXLoadBehavior.lbConnected | OBDELIXLoadBehavior.lbLoadAtStartup;
		private string description = "";
		private bool displayAlerts = false;

		private OBDELIXOfficeHostApp obdelixHostAppSet = OBDELIXOfficeHostApp.ohaUnknown;

		/// <summary>
		/// Loaded from the "OBDELIXStartMode" registry value. If it is still smFirstStart after
		/// startup, the stored value is rewritten to the smNormal name, but this field keeps
		/// smFirstStart for the rest of the session.
		/// </summary>
		private OBDELIXStartMode startMode = OBDELIXStartMode.smFirstStart;

		private string pageProgID = "";
		private string pageTitle = "";
		private ImageList imageList = null;

		private string addinName = "";

		/// <summary>
		/// All five sorted lists are created in InitializeComponent and cleared in
		/// FinalizeComponent. evtByName maps class-name strings such as "Microsoft Word Events" to
		/// event components.
		/// </summary>
		private System.Collections.SortedList cmdByIndex = null;
		private System.Collections.SortedList crlByTag = null;
		private System.Collections.SortedList builtInByTag = null;
		private System.Collections.SortedList evtByName = null;
		private System.Collections.SortedList crlByShortcut = null;

		private bool registerForAllUsers = false;

		private string shimProgID = string.Empty;

		/// <summary>
		/// WinForms timer with a 250 ms interval. It is enabled only for the ohaAccess host at
		/// startup and disabled again in FinalizeComponent.
		/// </summary>
		private Timer acsTimer = null;
		private bool dbLoaded = false;
		private string dbFullName = "";
		private bool timerLocked = false;
		private string currentObjectName = "";
		private OBDELIXAcObjectType currentObjectType = OBDELIXAcObjectType.obdelixAcDefault;
		private OBDELIXAcObjectState currentObjectState = OBDELIXAcObjectState.acObjStateDefault;
		private OBDELIXConnectMode connectMode = OBDELIXConnectMode.obdelix_cm_AfterStartup;
		private OBDELIXDisconnectMode disconnectMode = OBDELIXDisconnectMode.obdelix_dm_UserClosed;
		/// <summary>
		/// Sized to the number of public static fields of OBDELIXOfficeHostApp, which gives one
		/// slot per enum member.
		/// </summary>
		private Type[] obdelixControlAdapterClasses = null;

		/// <summary>
		/// Hook handle from SetWindowsHookEx. Zero means no hook is installed, and
		/// FinalizeComponent resets it to zero after unhooking.
		/// </summary>
		private int hostWndHook = 0;

		private string nativeCaption = string.Empty;
		private InternalMessaging nativeWindow = null;

		/// <summary>
		/// The hook and async delegates are held in fields so the garbage collector cannot reclaim
		/// them while native code still holds pointers to them.
		/// </summary>
		private Win32.KeyboardHookProc keyboardProc = null;
		private Win32.SendAsyncProc sendAsyncProc = null;

		/// <summary>
		/// When true, OnStartupComplete creates the hidden messaging window and installs the hook.
		/// </summary>
		private bool handleShortcuts = false;
		private string hostVersion = string.Empty;
		#region DispatchSink
		// connection points
		private ConnectionFactory connFactory = null;
		/// <summary>
		/// Connection points keyed by Guid. InitializeComponent adds the single extensions entry.
		/// </summary>
		private TaggedObjectList connPoints = null;
		/// <summary>
		/// Returns null when no item has that id, or when the item is not a ConnectionPoint.
		/// </summary>
		internal ConnectionPoint FindSink(Guid id) {
			return connPoints.FindItem(id) as ConnectionPoint;
		}
		/// <summary>
		/// Does nothing if a point with this id already exists, so an id is never registered twice.
		/// </summary>
		internal void CreateConnectionPoint(Guid id, ConnectionFactory fct) {
			if(FindSink(id) == null)
				connPoints.Add(new ConnectionPoint(this, id, fct), id);
		}
		private int currentConnection = -1;
		#endregion DispatchSink

		#region Constructor and Destructor

		/// <summary>
		/// All fields that later code dereferences (lists, timer, connection point) are created
		/// here.
		/// </summary>
		public OBDELIXAddinModule() {
			InitializeComponent();
		}

		/// <summary>
		/// Dispose(false) skips FinalizeComponent, so unhooking and COM releases happen only
		/// through an explicit Dispose.
		/// </summary>
		~OBDELIXAddinModule() {
			Dispose(false);
		}
		#endregion

		#region Service methods

		/// <summary>
		/// FinalizeComponent runs only on the disposing path and only once. base.Dispose still runs
		/// on every call.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(!this.disposed)
					FinalizeComponent();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.folderPages = new OBDELIXOlFolderPageCollection(this);
			this.modules = new OBDELIXAddinAdditionalModuleCollection(this);
			this.cmdByIndex = new System.Collections.SortedList();
			this.crlByTag = new System.Collections.SortedList();
			this.evtByName = new System.Collections.SortedList();
			this.builtInByTag = new System.Collections.SortedList();
			this.crlByShortcut = new System.Collections.SortedList();
			this.explorerList = new System.Collections.ArrayList();
			this.inspectorList = new System.Collections.ArrayList();
			this.acsTimer = new System.Windows.Forms.Timer();

			this.acsTimer.Enabled = false;
			this.acsTimer.Interval = 250;
			this.acsTimer.Tick += new System.EventHandler(AccessTick);
			this.obdelixControlAdapterClasses = new Type[typeof(OBDELIXOfficeHostApp).GetFields(System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).Length];
			this.connPoints = new TaggedObjectList();
			this.connFactory = new OBDELIXSinkFactory();
			this.CreateConnectionPoint(Consts.OBDELIXExtensionsID, this.connFactory);
		}

		private void FinalizeComponent() {
			this.disposed = true;
			// Nothing is released unless a host was identified. This includes the application
			// object, which stays referenced in that case.
			if(this.applicationType != OBDELIXOfficeHostApp.ohaUnknown) {
				if(this.hostWndHook != 0) {
					Win32.UnhookWindowsHookEx(this.hostWndHook);
					this.hostWndHook = 0;
				}
				if((object)this.nativeWindow != null) {
					this.nativeWindow.Dispose();
				}
				// Only the sink created for this host type is disposed. The Access case has no
				// sink: it clears dbLoaded and stops polling.
				switch(this.applicationType) {
					case OBDELIXOfficeHostApp.ohaWord:
						if(wordEvents != null)
							wordEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaOutlook:
						if(this.inspectorsEvents != null)
							this.inspectorsEvents.Dispose();
						if(this.explorersEvents != null)
							this.explorersEvents.Dispose();
						if(this.nameSpaceEvents != null)
							this.nameSpaceEvents.Dispose();
						if(outlookEvents != null)
							outlookEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaExcel:
						if(this.excelEvents != null)
							this.excelEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaProject:
						if(this.projectEvents != null)
							this.projectEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaPowerPoint:
						if(this.pptEvents != null)
							this.pptEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaVisio:
						if(this.visioEvents != null)
							this.visioEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaMapPoint:
						if(this.mpEvents != null)
							this.mpEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaPublisher:
						if(this.publisherEvents != null)
							this.publisherEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaFrontPage:
						if(this.fpEvents != null)
							this.fpEvents.Dispose();
						break;
					case OBDELIXOfficeHostApp.ohaAccess:
						this.dbLoaded = false;
						this.acsTimer.Enabled = false;
						break;
				}
				if(this.icmdBars != null)
					Globals.ReleaseComObject(this.icmdBars);
				this.cmdByIndex.Clear();
				this.crlByTag.Clear();
				this.evtByName.Clear();
				this.builtInByTag.Clear();
				this.crlByShortcut.Clear();
				if(this.GetContainer() != null) {
					// Component.Dispose removes a sited component from its container, so index 0
					// moves to the next component on each pass until the count reaches zero.
					while(this.GetContainer().Components.Count > 0)
						this.GetContainer().Components[0].Dispose();
					// Folder pages and additional modules are disposed only when a container
					// exists.
					this.folderPages.Dispose();
					this.modules.Dispose();
				}
				Globals.ReleaseComObject(applicationObject);
				applicationObject = null;
			}
		}
		#endregion 
		#region IDTExtensibility2 Members

		void Extensibility.IDTExtensibility2.OnAddInsUpdate(ref Array custom) {
		}
		void Extensibility.IDTExtensibility2.OnStartupComplete(ref Array custom) {
			// When applicationName matches "Excel" under CompareOBDELIXStrings, the method returns
			// at once: no registry work, no events and no sinks.
			if(Globals.CompareOBDELIXStrings(this.applicationName, "Excel")) {
				return;
			}
			// Must run first, because every registry path and host branch below depends on
			// applicationType.
			this.SetHostApplication();
			Microsoft.Win32.RegistryKey regKey = null;
			try {
				regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID), false);
				if(regKey != null) {
					// The default is "" when the value is absent. In that case no name matches and
					// startMode keeps its default.
					string st = (string)regKey.GetValue("OBDELIXStartMode", "");
					for(int i = 0; i < Consts.obdelixStartModeNames.Length; i++) {
						int record = Globals.IndexOfOBDELIXString(st, Consts.obdelixStartModeNames[i]);
						if(record >= 0) {
							// Maps position i in Consts.obdelixStartModeNames to the i-th public
							// static field of OBDELIXStartMode, so both must be declared in the
							// same order. The first name found in the stored string wins.
							this.startMode = (OBDELIXStartMode)this.startMode.GetType().GetFields(System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)[i].GetValue(this.startMode);
							break;
						}
					}
					regKey.Close();
					regKey = null;
				}
				else {
					// There is no key yet, so it is created with defaults. startMode stays
					// smFirstStart, which matches the start-mode name written here.
					regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(GetRegKey(this.applicationType, this.progID));
					if(regKey != null) {
						// Falls back to the runtime type name when AddinName is empty.
						regKey.SetValue("FriendlyName", (this.AddinName != string.Empty ? this.AddinName : this.GetType().Name));
						regKey.SetValue("Description", this.Description);
						regKey.SetValue("CommandLineSafe", 0);
						regKey.SetValue("LoadBehavior", (int)this.LoadBehavior);
						regKey.SetValue("OBDELIXStartMode", Consts.obdelixStartModeNames[IndexOfStartUp(OBDELIXStartMode.smFirstStart)]);
						regKey.Close();
					}
				}
			}
			catch(Exception ex) {
				// A registry failure is reported but does not stop startup. Events and sink wiring
				// still follow.
				if(regKey != null) {
					regKey.Close();
				}
				this.DoError(this, ex);
			}
			// Assigned before any handler runs, so addinInitialize handlers see the command bars
			// object.
			this.CommandBarsObj = this.GetAppCommandBars();
			if(this.addinInitialize != null) {
				try {
					// If a handler throws, later handlers in the multicast list are skipped. The
					// exception is wrapped and passed to DoError.
					this.addinInitialize(this, EventArgs.Empty);
				}
				catch(Exception ex) {
					this.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
			try {
				ConnectionPoint SinksContainer = this.FindSink(Consts.OBDELIXExtensionsID);
				if(SinksContainer != null) {
					// Each sink gets the event by name with (this, EventArgs.Empty). An exception
					// ends the loop for the remaining sinks and is reported with the Guid in "D"
					// format.
					foreach(OBDELIXExtensionsSinkClass csn in SinksContainer) {
						csn.DoEvent("AddinInitialize", new object[2] { this, System.EventArgs.Empty });
					}
				}
			}
			catch(Exception ex) {
				this.DoError(this, OBDELIXExtensionsException.Wrap(ex, ((Guid)Consts.OBDELIXExtensionsID).ToString("D")));
			}
			// Access gets no Install call. The tracked object state is reset and the timer is
			// unlocked and started.
			if(this.applicationType == OBDELIXOfficeHostApp.ohaAccess) {
				this.currentObjectName = string.Empty;
				this.currentObjectType = OBDELIXAcObjectType.obdelixAcDefault;
				this.currentObjectState = OBDELIXAcObjectState.acObjStateDefault;
				this.timerLocked = false;
				this.acsTimer.Enabled = true;
			}
			else if(this.applicationType == OBDELIXOfficeHostApp.ohaMapPoint) {
				IComponent cmp = null;
				// Only the first OBDELIXMapPointAppEvents component is linked to this module and
				// registered in evtByName under its ClassName. Install is not called for MapPoint
				// either.
				for(int i = 0; i < this.obdelixComponents.Components.Count; i++) {
					cmp = this.obdelixComponents.Components[i];
					if(cmp is OBDELIXMapPointAppEvents) {
						(cmp as OBDELIXMapPointAppEvents).AddinModule = this;
						
						this.evtByName[(cmp as OBDELIXMapPointAppEvents).ClassName] = cmp;
						break;
					}
				}
			}
			else {
				this.Install();
			}

			if(this.addinStartupComplete != null) {
				try {
					this.addinStartupComplete(this, EventArgs.Empty);
				}
				catch(Exception ex) {
					this.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
			try {
				ConnectionPoint SinksContainer = this.FindSink(Consts.OBDELIXExtensionsID);
				if(SinksContainer != null) {
					foreach(OBDELIXExtensionsSinkClass csn in SinksContainer) {
						csn.DoEvent("AddinStartupComplete", new object[2] { this, System.EventArgs.Empty });
					}
				}
			}
			catch(Exception ex) {
				this.DoError(this, OBDELIXExtensionsException.Wrap(ex, ((Guid)Consts.OBDELIXExtensionsID).ToString("D")));
			}
			regKey = null;
			try {
				// Opened writable this time. The using block closes the key even if SetValue
				// throws.
				using(regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID), true)) {
					if(regKey != null && this.startMode == OBDELIXStartMode.smFirstStart) {
						// After the first successful start, the stored mode becomes the smNormal
						// name, so the next load reads smNormal.
						regKey.SetValue("OBDELIXStartMode", Consts.obdelixStartModeNames[IndexOfStartUp(OBDELIXStartMode.smNormal)]);
					}
				}
			}
			catch(Exception ex) {
				this.DoError(this, ex);
			}
			switch(this.applicationType) {
				case OBDELIXOfficeHostApp.ohaOutlook:
					// The same component object is passed to all four Outlook sinks.
					object applicationObj = this.evtByName["Microsoft Outlook Events"];
					// IndexOfOBDELIXString(...) == 0 means hostVersion starts with the prefix. A
					// version beginning "11." gets the _11 helper, "10." gets the _10 helper, and
					// any other value gets the base helper.
					if(Globals.IndexOfOBDELIXString(this.hostVersion, "11.") == 0) {
						outlookEvents = new OlApplicationEvents_11_SinkHelper(this, this.hostVersion);
					} 
					else if(Globals.IndexOfOBDELIXString(this.hostVersion, "10.") == 0) {
						outlookEvents = new OlApplicationEvents_10_SinkHelper(this, this.hostVersion);
					} 
					else {
						outlookEvents = new OlApplicationEvents_SinkHelper(this, this.hostVersion);
					}
					outlookEvents.ConnectTo(this.applicationObject, applicationObj);
					nameSpaceEvents = new OlNameSpaceEvents_SinkHelper(this);
					nameSpaceEvents.ConnectTo(this.applicationObject, applicationObj);
					explorersEvents = new OlExplorersEvents_SinkHelper(this);
					// Runs only if the explorers sink connected. A failed ActiveExplorer lookup is
					// swallowed, and an existing explorer is replayed as a NewExplorer event.
					if(explorersEvents.ConnectTo(this.applicationObject, applicationObj)) {
						object appEx = null;
						try {
							appEx = this.applicationObject.GetType().InvokeMember("ActiveExplorer", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
						}
						catch {
						}
						if(appEx != null) {
							explorersEvents.DoNewExplorer(null, appEx);
						}
					}
					inspectorsEvents = new OlInspectorsEvents_SinkHelper(this);
					// Same pattern for inspectors: an already open inspector is handed to
					// DoNewInspector as if it had just opened.
					if(inspectorsEvents.ConnectTo(this.applicationObject, applicationObj)) {
						object appIn = null;
						try {
							appIn = this.applicationObject.GetType().InvokeMember("ActiveInspector", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
						}
						catch {
						}
						if(appIn != null) {
							inspectorsEvents.DoNewInspector(null, appIn);
						}
					}
					break;
				case OBDELIXOfficeHostApp.ohaWord:
					// The Word sink variant is chosen by version prefix in the same way: "11."
					// gives Events4, "10." gives Events3, and any other value gives Events2.
					if(Globals.IndexOfOBDELIXString(this.hostVersion, "11.") == 0) {
						wordEvents = new WordApplicationEvents4_SinkHelper(this);
					}
					else if(Globals.IndexOfOBDELIXString(this.hostVersion, "10.") == 0) {
						wordEvents = new WordApplicationEvents3_SinkHelper(this);
					}
					else {
						wordEvents = new WordApplicationEvents2_SinkHelper(this);
					}
					wordEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft Word Events"]);
					object word = null;
					object docs = null;
					try {
						docs = this.applicationObject.GetType().InvokeMember("Documents", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
						// With no open documents, no event is replayed.
						int count = Convert.ToInt32(docs.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, docs, null));
						if(count > 0) {
							object activeDoc = this.applicationObject.GetType().InvokeMember("ActiveDocument", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
							word = activeDoc.GetType().InvokeMember("Words", System.Reflection.BindingFlags.GetProperty, null, activeDoc, null);
							int wordCount = Convert.ToInt32(word.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, word, null));
							// A document with more than one word is replayed as opened, and one
							// with one or fewer words as a new document. For example, Count 1
							// leads to DoNewDocument.
							if(wordCount > 1) {
								wordEvents.DoDocumentOpen(activeDoc);
							}
							else {
								wordEvents.DoNewDocument(activeDoc);
							}
						}
					}
					finally {
						if (word != null) {
							Globals.ReleaseComObject(word);
						}
						if (docs != null) {
							Globals.ReleaseComObject(docs);
						}
					}
					break;
				case OBDELIXOfficeHostApp.ohaExcel:
					excelEvents = new ExcelApplicationEvents_SinkHelper(this);
					excelEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft Excel Events"]);
					object books = null;
					try {
						books = this.applicationObject.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
						int count = Convert.ToInt32(books.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, books, null));
						if(count > 0) {
							object activeWinObj = null;
							object activeBookObj = null;
							try {
								activeBookObj = this.applicationObject.GetType().InvokeMember("ActiveWorkbook", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
								activeWinObj = this.applicationObject.GetType().InvokeMember("ActiveWindow", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
								// For an active workbook, the events are replayed in the order
								// NewWorkbook, WorkbookActivate, WindowActivate, the last one with
								// the active window.
								if(activeBookObj != null) {
									excelEvents.DoNewWorkbook(activeBookObj);
									excelEvents.DoWorkbookActivate(activeBookObj);
									excelEvents.DoWindowActivate(activeBookObj, activeWinObj);
								}
							}
							finally {
								if (activeWinObj != null) {
									Globals.ReleaseComObject(activeWinObj);
								}
								if (activeBookObj != null) {
									Globals.ReleaseComObject(activeBookObj);
								}
							}
						}
					}
					finally {
						if (books != null) {
							Globals.ReleaseComObject(books);
						}
					}
					break;
				case OBDELIXOfficeHostApp.ohaProject:
					// A hostVersion starting "9." gets the first Project sink helper, and any
					// other value gets the Events2 helper.
					if(Globals.IndexOfOBDELIXString(this.hostVersion, "9.") == 0) {
						projectEvents = new ProjectApplicationEvents_SinkHelper(this);
					}
					else {
						projectEvents = new ProjectApplicationEvents2_SinkHelper(this);
					}
					projectEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft Project Events"]);

					break;
				case OBDELIXOfficeHostApp.ohaPowerPoint:
					pptEvents = new PowerPointApplicationEvents_SinkHelper(this);
					pptEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft PowerPoint Events"]);
					break;
				case OBDELIXOfficeHostApp.ohaVisio:
					visioEvents = new VisioApplicationEvents_SinkHelper(this);
					visioEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft Visio Events"]);
					break;
				case OBDELIXOfficeHostApp.ohaMapPoint:
					mpEvents = new MapPointApplicationEvents_SinkHelper(this);
					mpEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft MapPoint Events"]);
					break;
				case OBDELIXOfficeHostApp.ohaPublisher:
					publisherEvents = new PublisherApplicationEvents_SinkHelper(this);
					publisherEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft Publisher Events"]);
					break;
				case OBDELIXOfficeHostApp.ohaFrontPage:
					fpEvents = new FrontPageApplicationEvents_SinkHelper(this);
					fpEvents.ConnectTo(this.applicationObject, this.evtByName["Microsoft FrontPage Events"]);
					break;
			}
			if(handleShortcuts) {
				// Uses the same monitor as the Synchronized event accessors.
				lock(this) {
					// A fresh Guid in "B" format (with braces) gives the hidden window a caption
					// that is unique to this instance.
					this.nativeCaption = Guid.NewGuid().ToString("B");
					this.nativeWindow = new InternalMessaging(this.nativeCaption, this);
					this.keyboardProc = new Win32.KeyboardHookProc(this.GetMsgProc);
					this.sendAsyncProc = new Win32.SendAsyncProc(this.SendAsyncProcHandler);
					// hMod is IntPtr.Zero and the current native thread id is passed, so the hook
					// is local to the host's thread. Its handle is stored for FinalizeComponent to
					// remove.
					this.hostWndHook = Win32.SetWindowsHookEx(2, this.keyboardProc, IntPtr.Zero, System.AppDomain.GetCurrentThreadId());
				}
			}
		}
		void Extensibility.IDTExtensibility2.OnBeginShutdown(ref Array custom) {
			if(this.addinBeginShutdown != null) {
				try {
					this.addinBeginShutdown(this, EventArgs.Empty);
				}
				catch(Exception ex) {
					this.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
			try {
				ConnectionPoint SinksContainer = this.FindSink(Consts.OBDELIXExtensionsID);
				if(SinksContainer != null) {
					foreach(OBDELIXExtensionsSinkClass csn in SinksContainer) {
						csn.DoEvent("AddinBeginShutdown", new object[2] { this, System.EventArgs.Empty });
					}
				}
			}
			catch(Exception ex) {
				this.DoError(this, OBDELIXExtensionsException.Wrap(ex, ((Guid)Consts.OBDELIXExtensionsID).ToString("D")));
			}
			// MapPoint commands are removed late-bound by passing this module to the host's
			// RemoveCommands. A failure there is reported and not rethrown.
			if(this.applicationType == OBDELIXOfficeHostApp.ohaMapPoint) {
				try {
					this.applicationObject.GetType().InvokeMember("RemoveCommands", System.Reflection.BindingFlags.InvokeMethod, null, this.applicationObject, new object[1] { this });
				}
				catch(Exception ex) {
					this.DoError(this, ex);
				}
			}
			else if(this.applicationType == OBDELIXOfficeHostApp.ohaPublisher) {
				Microsoft.Win32.RegistryKey regKey = null;
				// Skips temporary bars. For each control of a permanent bar, it opens the writable
				// key under Controls\<tag>.
				for(int i = 0; i < this.CommandBarsCount; i++) {
					if(!this.CommandBars(i).Temporary) {
						for(int j = 0; j < this.CommandBars(i).Controls.Count; j++) {
							try {
								regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + "\\Controls\\" + this.CommandBars(i).Controls[j]._ControlTag, true);
								// A missing control key skips that control entirely, including any
								// recursion into its popup children.
								if(regKey != null) {
									// Only non-temporary popups are walked here. The recursive
									// helper walks nested popups whether temporary or not.
									if(this.CommandBars(i).Controls[j] is OBDELIXCommandBarPopup && !this.CommandBars(i).Controls[j].Temporary) {
										this.SetPublisherPresentKeyInPopup(this.CommandBars(i).Controls[j] as OBDELIXCommandBarPopup);
									}
									// Unconnected, non-temporary controls get "InPublisherPresent"
									// set to 0. Connected controls keep their current value.
									if(!this.CommandBars(i).Controls[j].IsConnected && !this.CommandBars(i).Controls[j].Temporary) {
										regKey.SetValue("InPublisherPresent", 0);
									}
									regKey.Close();
								}
							}
							catch(Exception ex) {
								if(regKey != null) {
									regKey.Close();
								}
								this.DoError(this, ex);
							}
						}
						try {
							// After its controls, the bar's own key under CommandBars\<tag> gets
							// the same flag when the bar is not connected.
							regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + "\\CommandBars\\" + this.CommandBars(i).CommandBarTag, true);
							if(regKey != null) {
								if(!this.CommandBars(i).IsConnected) {
									regKey.SetValue("InPublisherPresent", 0);
								}
								regKey.Close();
							}
						}
						catch(Exception ex) {
							if(regKey != null) {
								regKey.Close();
							}
							this.DoError(this, ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Recursion depth follows popup nesting. A child popup's subtree is processed before that
		/// child's own flag is written.
		/// </summary>
		private void SetPublisherPresentKeyInPopup(OBDELIXCommandBarPopup popup) {
			Microsoft.Win32.RegistryKey regKey = null;
			for(int i = 0; i < popup.Controls.Count; i++) {
				try {
					regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + "\\Controls\\" + popup.Controls[i]._ControlTag, true);
					if(regKey != null) {
						if(popup.Controls[i] is OBDELIXCommandBarPopup) {
							this.SetPublisherPresentKeyInPopup(popup.Controls[i] as OBDELIXCommandBarPopup);
						}
						// The same rule as for top-level controls: the flag is written only when
						// the control is neither connected nor temporary.
						if(!popup.Controls[i].IsConnected && !popup.Controls[i].Temporary) {
							regKey.SetValue("InPublisherPresent", 0);
						}
						regKey.Close();
					}
				}
				catch(Exception ex) {
					if(regKey != null) {
						regKey.Close();
					}
					this.DoError(this, ex);
				}
			}

		}
		#endregion
	}
}
