// Stand-in Outlook: the application object an add-in is given, with its session (NameSpace), its
// open explorers and inspectors, its reminders and its COM add-ins, and its own events (Startup,
// Quit, OptionsPagesAdd, ItemSend ...). It starts and stops the add-ins the way Outlook does:
// OnConnection, OnAddInsUpdate and OnStartupComplete at start, OnBeginShutdown and OnDisconnection
// when it quits.
using System;
using System.Collections;
using System.Reflection;
using Extensibility;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
	public class OutlookApplication : ConnectionPointContainer, Outlook.Application
	{
		private const string ApplicationEvents = "0006304E-0000-0000-C000-000000000046";
		private const string ApplicationEvents_10 = "0006300E-0000-0000-C000-000000000046";
		private const string ApplicationEvents_11 = "0006302C-0000-0000-C000-000000000046";
		private ArrayList windows = new ArrayList();
		private bool started;
		private bool quitting;

		/// <summary>
		/// Outlook with the mailbox in a data file (see <see cref="MailStore.Load"/>).
		/// </summary>
		public OutlookApplication(string dataFile) : base(ApplicationEvents, ApplicationEvents_10, ApplicationEvents_11)
		{
			Session = new NameSpace(this, dataFile);
			Explorers = new Explorers(this);
			Inspectors = new Inspectors(this);
			Reminders = new Reminders();
			COMAddIns = new COMAddIns(this);
		}

		/// <summary>
		/// Raised when Outlook has quit, after the add-ins are disconnected.
		/// </summary>
		public event EventHandler Exited;

		public string Name
		{
			get { return "Outlook"; }
		}

		public string ProductName
		{
			get { return "Microsoft Office Outlook"; }
		}

		/// <summary>
		/// Outlook 2003, whose events interfaces are the _11 / _10 ones.
		/// </summary>
		public string Version
		{
			get { return "11.0.0.8312"; }
		}

		public NameSpace Session { get; private set; }
		public Explorers Explorers { get; private set; }
		public Inspectors Inspectors { get; private set; }
		public Reminders Reminders { get; private set; }
		public COMAddIns COMAddIns { get; private set; }

		Outlook.Inspectors Outlook._Application.Inspectors
		{
			get { return Inspectors; }
		}

		/// <summary>
		/// The session; "MAPI" is the only namespace.
		/// </summary>
		public NameSpace GetNamespace(string Type)
		{
			if (!String.Equals(Type, "MAPI", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Unknown namespace " + Type + ".");
			return Session;
		}

		/// <summary>
		/// The topmost explorer, or null.
		/// </summary>
		public Explorer ActiveExplorer
		{
			get { return (Explorer)Topmost(typeof(Explorer)); }
		}

		/// <summary>
		/// The topmost inspector, or null.
		/// </summary>
		public Inspector ActiveInspector
		{
			get { return (Inspector)Topmost(typeof(Inspector)); }
		}

		/// <summary>
		/// The topmost window, explorer or inspector, or null.
		/// </summary>
		public Window ActiveWindow
		{
			get { return (Window)Topmost(typeof(Window)); }
		}

		Outlook.Explorer Outlook._Application.ActiveExplorer()
		{
			return ActiveExplorer;
		}

		Outlook.Inspector Outlook._Application.ActiveInspector()
		{
			return ActiveInspector;
		}

		/// <summary>
		/// A new item of a kind (olMailItem, 0, is the one this Outlook makes), not saved yet.
		/// </summary>
		public object CreateItem(int ItemType)
		{
			if (ItemType != 0)
				throw new ArgumentException("This Outlook has mail folders only.");
			MailItemClass mail = new MailItemClass();
			Session.Track(mail);
			return mail;
		}

		/// <summary>
		/// Outlook starts: the add-ins are connected (OnConnection), told of each other
		/// (OnAddInsUpdate) and of the finished start (OnStartupComplete); then Startup and
		/// MAPILogonComplete are raised.
		/// </summary>
		public void Start()
		{
			started = true;
			foreach (COMAddIn addIn in COMAddIns)
				addIn.ConnectAddIn(ext_ConnectMode.ext_cm_Startup);
			foreach (COMAddIn addIn in COMAddIns)
				addIn.AddInsUpdate();
			foreach (COMAddIn addIn in COMAddIns)
				addIn.StartupComplete();
			Fire("Startup", new object[0]);
			Fire("MAPILogonComplete", new object[0]);
		}

		/// <summary>
		/// Outlook quits: its windows close (inspectors first), Quit is raised, and the add-ins get
		/// OnBeginShutdown and OnDisconnection.
		/// </summary>
		public void Quit()
		{
			if (quitting)
				return;
			quitting = true;
			foreach (Inspector inspector in Inspectors.ToArray())
				inspector.Close(1);
			foreach (Explorer explorer in Explorers.ToArray())
				explorer.Close();
			Fire("Quit", new object[0]);
			if (started)
			{
				foreach (COMAddIn addIn in COMAddIns)
					addIn.BeginShutdown();
				foreach (COMAddIn addIn in COMAddIns)
					addIn.DisconnectAddIn(ext_DisconnectMode.ext_dm_HostShutdown);
			}
			if (Exited != null)
				Exited(this, EventArgs.Empty);
		}

		/// <summary>
		/// The user opens Tools, Options: each add-in may add its pages (OptionsPagesAdd), which
		/// the window shows as tabs.
		/// </summary>
		public PropertyPages GetOptionsPages()
		{
			PropertyPages pages = new PropertyPages();
			Fire("OptionsPagesAdd", new object[] { pages });
			return pages;
		}

		/// <summary>
		/// An item is sent (MailItem.Send): ItemSend is raised, and the add-in may cancel it.
		/// </summary>
		internal bool ItemSend(object item)
		{
			object[] args = new object[] { item, false };
			Fire("ItemSend", args);
			return !(bool)args[1];
		}

		/// <summary>
		/// Every control on the bars of every open window.
		/// </summary>
		internal ArrayList AllControls()
		{
			ArrayList controls = new ArrayList();
			foreach (Window window in windows)
				foreach (CommandBarControl control in window.CommandBars.AllControls())
					controls.Add(control);
			return controls;
		}

		internal void AddWindow(Window window)
		{
			windows.Insert(0, window);
		}

		internal void RemoveWindow(Window window)
		{
			windows.Remove(window);
		}

		/// <summary>
		/// The window comes to the front; the one that was active loses the focus.
		/// </summary>
		internal void SetActiveWindow(Window window)
		{
			foreach (Window other in windows.ToArray())
				if (other != window && other.IsActive)
					other.Deactivate();
			windows.Remove(window);
			windows.Insert(0, window);
		}

		/// <summary>
		/// Outlook ends with its last window.
		/// </summary>
		internal void WindowClosed()
		{
			if (windows.Count == 0 && !quitting)
				Quit();
		}

		private object Topmost(Type type)
		{
			foreach (Window window in windows)
				if (type.IsInstanceOfType(window))
					return window;
			return null;
		}
	}

	/// <summary>
	/// The MAPI session: the mailbox and its folders.
	/// </summary>
	public class NameSpace : ConnectionPointContainer
	{
		private const string NameSpaceEvents = "0006308C-0000-0000-C000-000000000046";

		private ArrayList tracked = new ArrayList();

		internal NameSpace(OutlookApplication application, string dataFile) : base(NameSpaceEvents)
		{
			Application = application;
			Store = MailStore.Load(dataFile, this);
			TrackItems(Store.Root);
		}

		private void TrackItems(Folder folder)
		{
			foreach (object item in folder.Items)
				Track(item);
			foreach (Folder child in folder.Folders)
				TrackItems(child);
		}

		/// <summary>
		/// Outlook files the items it knows: sending raises ItemSend first; a sent item is from
		/// the mailbox's user, its windows close and it goes to Sent Items; a new item that is
		/// saved goes to Drafts.
		/// </summary>
		internal void Track(object item)
		{
			MailItemClass mail = item as MailItemClass;
			if (mail == null || tracked.Contains(mail))
				return;
			tracked.Add(mail);
			mail.BeforeSend += delegate(object sender, System.ComponentModel.CancelEventArgs e) { e.Cancel = !Application.ItemSend(mail); };
			mail.AfterWrite += delegate
			{
				if (Store.FolderOf(mail) == null)
					Store.Move(mail, GetDefaultFolder(16));
			};
			mail.AfterSend += delegate
			{
				mail.SenderName = Store.UserName;
				mail.SenderEmailAddress = Store.UserAddress;
				foreach (Inspector inspector in Application.Inspectors.ToArray())
					if (inspector.CurrentItem == mail)
						inspector.Close(1);
				Store.Move(mail, GetDefaultFolder(5));
			};
		}

		public OutlookApplication Application { get; private set; }
		public MailStore Store { get; private set; }

		/// <summary>
		/// The default folders Outlook knows by number: olFolderSentMail 5, olFolderInbox 6,
		/// olFolderDrafts 16.
		/// </summary>
		public Folder GetDefaultFolder(int FolderType)
		{
			switch (FolderType)
			{
				case 5:
					return Store.GetFolder("Sent Items");
				case 6:
					return Store.GetFolder("Inbox");
				case 16:
					return Store.GetFolder("Drafts");
			}
			throw new ArgumentException("This Outlook has no default folder " + FolderType + ".");
		}
	}

	/// <summary>
	/// The open explorers; a new one raises NewExplorer.
	/// </summary>
	public class Explorers : ConnectionPointContainer, IEnumerable
	{
		private const string ExplorersEvents = "00063078-0000-0000-C000-000000000046";
		private ArrayList explorers = new ArrayList();

		internal Explorers(OutlookApplication application) : base(ExplorersEvents)
		{
			Application = application;
		}

		/// <summary>
		/// Raised after NewExplorer, so that a window can show the new explorer.
		/// </summary>
		public event EventHandler<WindowEventArgs> Opened;

		public OutlookApplication Application { get; private set; }

		public int Count
		{
			get { return explorers.Count; }
		}

		/// <summary>
		/// Opens an explorer on a folder.
		/// </summary>
		public Explorer Add(Folder Folder)
		{
			Explorer explorer = new Explorer(Application, Folder);
			explorer.Closed += delegate { explorers.Remove(explorer); };
			explorers.Add(explorer);
			Application.AddWindow(explorer);
			Fire("NewExplorer", new object[] { explorer });
			if (Opened != null)
				Opened(this, new WindowEventArgs(explorer));
			return explorer;
		}

		public IEnumerator GetEnumerator()
		{
			return explorers.GetEnumerator();
		}

		internal object[] ToArray()
		{
			return explorers.ToArray();
		}
	}

	/// <summary>
	/// The open inspectors; a new one raises NewInspector, to the add-in's sinks and to the
	/// handlers of the NewInspector event, in the order they subscribed.
	/// </summary>
	public class Inspectors : ConnectionPointContainer, Outlook.Inspectors, IEnumerable
	{
		private const string InspectorsEvents = "00063079-0000-0000-C000-000000000046";
		private ArrayList inspectors = new ArrayList();

		internal Inspectors(OutlookApplication application) : base(InspectorsEvents)
		{
			Application = application;
		}

		/// <summary>
		/// Raised after NewInspector, so that a window can show the new inspector.
		/// </summary>
		public event EventHandler<WindowEventArgs> Opened;

		public event InspectorsEvents_NewInspectorEventHandler NewInspector
		{
			add { GetConnectionPoint(new Guid(InspectorsEvents)).Advise(new EventDelegate("NewInspector", value), out int cookie); }
			remove { GetConnectionPoint(new Guid(InspectorsEvents)).Unadvise(value); }
		}

		public OutlookApplication Application { get; private set; }

		public int Count
		{
			get { return inspectors.Count; }
		}

		/// <summary>
		/// Opens an item in an inspector, or brings the inspector that shows it to the front.
		/// </summary>
		public Inspector Add(object Item)
		{
			foreach (Inspector open in inspectors)
				if (open.CurrentItem == Item)
				{
					open.Activate();
					return open;
				}
			Inspector inspector = new Inspector(Application, Item, Application.Session.Store.EditorTypeOf(Item));
			MailItemClass mail = Item as MailItemClass;
			Application.Session.Track(Item);
			if (mail != null)
				mail.GetInspector = inspector.Com;
			inspector.Closed += delegate
			{
				inspectors.Remove(inspector);
				if (mail != null && mail.GetInspector == inspector.Com)
					mail.GetInspector = null;
			};
			inspectors.Add(inspector);
			Application.AddWindow(inspector);
			Fire("NewInspector", new object[] { inspector });
			if (Opened != null)
				Opened(this, new WindowEventArgs(inspector));
			return inspector;
		}

		public IEnumerator GetEnumerator()
		{
			return inspectors.GetEnumerator();
		}

		internal object[] ToArray()
		{
			return inspectors.ToArray();
		}
	}

	public class WindowEventArgs : EventArgs
	{
		public WindowEventArgs(Window window)
		{
			Window = window;
		}

		public Window Window { get; private set; }
	}

	/// <summary>
	/// The reminders of the mailbox's items; the mailbox has none, so none fires.
	/// </summary>
	public class Reminders : ConnectionPointContainer
	{
		private const string RemindersEvents = "000630B2-0000-0000-C000-000000000046";

		internal Reminders() : base(RemindersEvents)
		{
		}
	}

	/// <summary>
	/// The COM add-ins Outlook loads.
	/// </summary>
	public class COMAddIns : IEnumerable
	{
		private ArrayList addIns = new ArrayList();

		internal COMAddIns(OutlookApplication application)
		{
			Application = application;
		}

		public OutlookApplication Application { get; private set; }

		/// <summary>
		/// Registers the add-in class whose ProgID is given, from an assembly file. As the add-in's
		/// COM shim does, an assembly that the add-in needs and the runtime does not find (a package's
		/// assembly of another version than the one asked for) is loaded from the add-in's folder.
		/// </summary>
		public COMAddIn Load(string assemblyFile, string progId)
		{
			string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(assemblyFile));
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
			{
				string file = System.IO.Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
				return System.IO.File.Exists(file) ? Assembly.LoadFrom(file) : null;
			};
			Type type = FindClass(new Assembly[] { System.Reflection.Assembly.LoadFrom(assemblyFile) }, progId);
			if (type == null)
				throw new ArgumentException("No class in " + assemblyFile + " has the ProgID " + progId + ".");
			return Add(type);
		}

		/// <summary>
		/// The class registered under a ProgID (its [ProgId], else its full name, as COM
		/// registration names it), from the given assemblies; null if there is none.
		/// </summary>
		internal static Type FindClass(Assembly[] assemblies, string progId)
		{
			foreach (Assembly assembly in assemblies)
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type type in types)
					if (type != null && type.IsClass && type.IsPublic && !type.IsAbstract && !type.IsGenericTypeDefinition && System.Runtime.InteropServices.Marshal.GenerateProgIdForType(type) == progId)
						return type;
			}
			return null;
		}

		/// <summary>
		/// Registers an add-in class; it is created when Outlook starts.
		/// </summary>
		public COMAddIn Add(Type addInType)
		{
			COMAddIn addIn = new COMAddIn(Application, addInType);
			addIns.Add(addIn);
			return addIn;
		}

		public IEnumerator GetEnumerator()
		{
			return addIns.GetEnumerator();
		}
	}

	/// <summary>
	/// One COM add-in, the object Outlook passes to OnConnection as AddInInst.
	/// </summary>
	public class COMAddIn : ComObject
	{
		private Type type;
		private IDTExtensibility2 instance;

		internal COMAddIn(OutlookApplication application, Type type)
		{
			Application = application;
			this.type = type;
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "ICOMAddIn", "COMAddIn" }; }
		}

		public OutlookApplication Application { get; private set; }

		/// <summary>
		/// Whether the add-in is connected. Setting it connects the add-in (ext_cm_AfterStartup) or
		/// disconnects it (ext_dm_UserClosed), as the COM Add-ins dialog does.
		/// </summary>
		public bool Connect
		{
			get { return instance != null; }
			set
			{
				if (value && instance == null)
					ConnectAddIn(ext_ConnectMode.ext_cm_AfterStartup);
				else if (!value)
					DisconnectAddIn(ext_DisconnectMode.ext_dm_UserClosed);
			}
		}

		internal void ConnectAddIn(ext_ConnectMode mode)
		{
			IDTExtensibility2 addIn = (IDTExtensibility2)Activator.CreateInstance(type);
			Array custom = new object[0];
			addIn.OnConnection(Application.Com, mode, Com, ref custom);
			instance = addIn;
		}

		internal void AddInsUpdate()
		{
			if (instance == null)
				return;
			Array custom = new object[0];
			instance.OnAddInsUpdate(ref custom);
		}

		internal void StartupComplete()
		{
			if (instance == null)
				return;
			Array custom = new object[0];
			instance.OnStartupComplete(ref custom);
		}

		internal void BeginShutdown()
		{
			if (instance == null)
				return;
			Array custom = new object[0];
			instance.OnBeginShutdown(ref custom);
		}

		internal void DisconnectAddIn(ext_DisconnectMode mode)
		{
			if (instance == null)
				return;
			Array custom = new object[0];
			IDTExtensibility2 addIn = instance;
			instance = null;
			addIn.OnDisconnection(mode, ref custom);
		}
	}
}
