/*
 * Hosts design-time editing of an OBDELIXAddinAdditionalModule as a component document. The
 * constructor creates the COM class registered as "OBDELIXUtils.DTTools" and aborts with a message
 * box and an exception when that class is missing or its IsRegistered result is 2. GetDTE looks up
 * the automation object of the development environment that runs this process in the COM running
 * object table. GetFullItemName, GetProjectFullName and GetActiveDocument then query that object
 * late-bound, so GetDTE has to run first. The verbs add command bar and control components inside
 * designer transactions, and the change-service handlers keep button image settings consistent and
 * block some component kinds.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;

namespace ObroVik.MSO
{
	/// <summary>
	/// Add-in Module Designer
	/// </summary>
	internal class AddinContainerDesigner : ComponentDocumentDesigner
	{
		// Add-in Module instance
		private OBDELIXAddinAdditionalModule instance = null;
		// used to monitor property changes
		private IComponentChangeService iComponentChangeService = null;

		private DesignerVerbCollection verbCollection = null;

		/// <summary>
		/// Filled by GetFullItemName through ProcessItems; it stays empty when no project item
		/// matches.
		/// </summary>
		private string itemFullName = String.Empty;
		/// <summary>
		/// Set by GetDTE and null until a matching running object is found. GetProjectFullName and
		/// GetActiveDocument throw ApplicationException while it is null.
		/// </summary>
		private object dteObj = null;

		/// <summary>
		/// Reset to false on every ComponentChanging event and set to true only when the changing
		/// member belongs to an OBDELIXCommandBar. It is protected so derived designers can read
		/// it.
		/// </summary>
		protected bool changingHandled = false;

		public AddinContainerDesigner()
		{
			// Passing false makes GetTypeFromProgID return null instead of throwing when the
			// ProgID is not registered, which the next check turns into an error.
			Type type = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
			if (type == null)
			{
				System.Windows.Forms.MessageBox.Show("Class DTTools is not registered.", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw new Exception("Class DTTools is not registered.");
			}
			object objDTTools = Activator.CreateInstance(type);
			try
			{
				// IsRegistered is called by late binding. A result of 2 throws out of the
				// constructor, so the designer is never created, and the finally block still
				// releases the COM object.
				if (Convert.ToInt32(objDTTools.GetType().InvokeMember("IsRegistered", BindingFlags.InvokeMethod, null, objDTTools, null)) == 2)
				{
					System.Windows.Forms.MessageBox.Show("The trial period of Add-in Express .NET is expired.", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw new Exception("Add-in Express library is not activated.");
				}
			}
			finally
			{
				if (objDTTools != null)
				{
					Globals.ReleaseComObject(objDTTools);
					objDTTools = null;
				}
			}
		}

		public string ItemFullName
		{
			get { return itemFullName; }
		}

		public object DTEObj
		{
			get { return dteObj; }
		}

		/// <summary>
		/// Walks the running object table one moniker at a time; Next returns 0 while it still
		/// fetches an entry. A display name that starts with "!VisualStudio.DTE" and ends with the
		/// current process ID, for example "...:1234" for process 1234, is bound into dteObj, and
		/// with several matches the last one is kept.
		/// </summary>
		public void GetDTE()
		{
			itemFullName = String.Empty;
			int fetched;
			UCOMIRunningObjectTable prot;
			Win32.GetRunningObjectTable(0, out prot);
			UCOMIEnumMoniker monikerEnumerator;
			prot.EnumRunning(out monikerEnumerator);
			monikerEnumerator.Reset();
			UCOMIBindCtx ctx;
			string name;
			UCOMIMoniker[] monikers = new UCOMIMoniker[1];
			// Uses the process ID as a decimal string, so only the environment instance that hosts
			// this designer is matched.
			string currentProcess = Process.GetCurrentProcess().Id.ToString();

			while (monikerEnumerator.Next(1, monikers, out fetched) == 0)
			{
				Win32.CreateBindCtx(0, out ctx);
				monikers[0].GetDisplayName(ctx, null, out name);
				if (name.StartsWith("!VisualStudio.DTE") && name.EndsWith(currentProcess))
					prot.GetObject(monikers[0], out dteObj);
			}
		}

		/// <summary>
		/// Walks a ProjectItems tree depth-first, using the 1-based indices of the automation
		/// collection. When an item's file-name part matches itemName, it stores FileNames(1) in
		/// itemFullName and stops scanning that collection. The finally blocks release each item
		/// and the collection, including on that early return.
		/// </summary>
		private void ProcessItems(object rootObj, string itemName)
		{
			object projectItemsObj = null, item = null;
			string FullName;

			try
			{
				projectItemsObj = rootObj.GetType().InvokeMember("ProjectItems", BindingFlags.GetProperty, null, rootObj, null);
				int n = Convert.ToInt32(projectItemsObj.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, projectItemsObj, null));
				for (int id = 1; id <= n; id++)
				{
					item = null;
					try
					{
						item = projectItemsObj.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, projectItemsObj, new object[] { id });
						FullName = Convert.ToString(item.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, item, null));
						// Path.GetFileName drops any folder part before the compare, so a Name of
						// "Sub\Module1.cs" is compared as "Module1.cs".
						if (Globals.CompareOBDELIXStrings(Path.GetFileName(FullName), itemName))
						{
							itemFullName = Convert.ToString(item.GetType().InvokeMember("FileNames", BindingFlags.GetProperty, null, item, new object[] { 1 }));
							return;
						}
						// Descends into the item so that files inside nested folders are also
						// searched.
						ProcessItems(item, itemName);
					}
					finally
					{
						if (item != null)
							Globals.ReleaseComObject(item); 
					}
				}
			}
			finally
			{
				if (projectItemsObj != null)
					    Globals.ReleaseComObject(projectItemsObj); 
			}
		}

		/// <summary>
		/// Looks only at the first entry of ActiveSolutionProjects. An empty array returns at once
		/// and leaves itemFullName empty.
		/// </summary>
		public void GetFullItemName(string itemName)
		{
			object project = null;
			itemFullName = String.Empty;

			Array projects = DTEObj.GetType().InvokeMember("ActiveSolutionProjects", BindingFlags.GetProperty, null, DTEObj, null) as Array;
			if (projects.Length == 0)
				return;
			try
			{
				project = projects.GetValue(0);
				ProcessItems(project, itemName);
			}
			finally
			{
				if (project != null)
					    Globals.ReleaseComObject(project); 
			}
		}

		/// <summary>
		/// Returns the FullName of the first active project, or an empty string when no project is
		/// active.
		/// </summary>
		public string GetProjectFullName()
		{
			object project = null;
			string projectFullName = String.Empty;

			if (DTEObj == null)
				throw new ApplicationException("Error: The active process of Visual Studio is not found.");
			
			Array projects = DTEObj.GetType().InvokeMember("ActiveSolutionProjects", BindingFlags.GetProperty, null, DTEObj, null) as Array;
			if (projects.Length == 0)
				return String.Empty;
			
			try
			{
				project = projects.GetValue(0);
				projectFullName = Convert.ToString(project.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, project, null));
			}
			finally
			{
				if (project != null)
					    Globals.ReleaseComObject(project); 
			}

			return projectFullName;
		}

		/// <summary>
		/// Returns the FullName of the environment's active document. The document object is
		/// released in finally, even when reading the name throws.
		/// </summary>
		public string GetActiveDocument()
		{
			object activeDocument = null;
			string docName = String.Empty;
			if (DTEObj == null)
				throw new ApplicationException("Error: The active process of Visual Studio is not found.");
			try
			{
				activeDocument = DTEObj.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty, null, DTEObj, null);
				docName = Convert.ToString(activeDocument.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, activeDocument, null));
			}
			finally
			{
				if (activeDocument != null)
					    Globals.ReleaseComObject(activeDocument); 

			}
			return docName;
		}

		/// <summary>
		/// Gets the design-time verbs supported by the component associated with the designer.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				// The verb collection is built on first access and cached, and the array order is
				// the order in which the verbs are listed.
				if (verbCollection == null)
				{
					DesignerVerb[] verbs = new DesignerVerb[] 
					{
						new DesignerVerb("Add Command Bar", new EventHandler(OnVerbAddCommandBar)),
						new DesignerVerb("Add Explorer Command Bar", new EventHandler(OnVerbAddOlExplorerCommandBar)),
						new DesignerVerb("Add Inspector Command Bar", new EventHandler(OnVerbAddOlInspectorCommandBar)),
						new DesignerVerb("Add Built-in Control", new EventHandler(OnVerbAddBuiltInControl)),
						new DesignerVerb("About", new EventHandler(OnVerbAbout))						
					};
					verbCollection = new DesignerVerbCollection(verbs);
				}
				return verbCollection;
			}
		}

		//Initialize the designer
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			// The handlers below read instance.Container, and 'as' leaves it null when the
			// component is of another type.
			instance = component as OBDELIXAddinAdditionalModule;


			// The handlers attached here are detached again in Dispose.
			iComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (iComponentChangeService != null)
			{
				iComponentChangeService.ComponentAdding += new ComponentEventHandler(ComponentAdding);
				iComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentChanging += new ComponentChangingEventHandler(ComponentPropertyChanging);
				iComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentRemoving);
			}

		}

		/// <summary>
		/// Asks DTTools for a type name by index; the verb handlers use 1 for a command bar, 2 for
		/// an explorer bar, 3 for an inspector bar and 4 for a built-in control. A fresh COM
		/// instance is created and released on each call.
		/// </summary>
		private string GetTypeName(int index)
		{
			string type = "";
			Type t = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
			if (t == null)
				throw new Exception("Class DTTools is not registered.");

			object dtTools = Activator.CreateInstance(t);
			type = Convert.ToString(dtTools.GetType().InvokeMember("GetTypeName", BindingFlags.InvokeMethod, null, dtTools, new object[] { index }));
			Globals.ReleaseComObject(dtTools);
			dtTools = null;

			return type;
		}

		// Define processing for each design-time verb
		protected void OnVerbAddCommandBar(object sender, EventArgs e)
		{
			// When the host cannot resolve the type name, GetType returns null and the verb does
			// nothing. Creation runs inside a transaction so it forms one undoable step, and the
			// new component is selected after commit.
			IDesignerHost idh = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (idh != null)
			{
				Type instType = idh.GetType(GetTypeName(1));
				if (instType != null)
					using (DesignerTransaction transaction = idh.CreateTransaction("Creating new ObroVik.MSO.OBDELIXCommandBar..."))
					{
						// The new bar's CommandBarName is set to its site name, for example
						// "obdelixCommandBar1", when that property exists as a string.
						IComponent newBar = idh.CreateComponent(instType);
						PropertyDescriptor property = TypeDescriptor.GetProperties(newBar)["CommandBarName"];
						if (property != null && property.PropertyType == typeof(string))
						{
							property.SetValue(newBar, newBar.Site.Name);
						}
						transaction.Commit();

						ISelectionService iss = GetService(typeof(ISelectionService)) as ISelectionService;
						if (null != iss)
							iss.SetSelectedComponents(new IComponent[] { newBar });
					}
			}
		}

		protected void OnVerbAddOlExplorerCommandBar(object sender, EventArgs e)
		{
			IDesignerHost idh = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (idh != null)
			{
				Type instType = idh.GetType(GetTypeName(2));
				if (instType != null)
					using (DesignerTransaction transaction = idh.CreateTransaction("Creating new ObroVik.MSO.OBDELIXOlExplorerCommandBar..."))
					{
						IComponent newBar = idh.CreateComponent(instType);
						PropertyDescriptor property = TypeDescriptor.GetProperties(newBar)["CommandBarName"];
						if (property != null && property.PropertyType == typeof(string))
						{
							property.SetValue(newBar, newBar.Site.Name);
						}
						// Explorer bars also get Temporary set to true when they expose it as a
						// bool property.
						property = TypeDescriptor.GetProperties(newBar)["Temporary"];
						if (property != null && property.PropertyType == typeof(bool))
						{
							property.SetValue(newBar, true);
						}

						transaction.Commit();

						ISelectionService iss = GetService(typeof(ISelectionService)) as ISelectionService;
						if (null != iss)
							iss.SetSelectedComponents(new IComponent[] { newBar });
					}
			}
		}

		protected void OnVerbAddOlInspectorCommandBar(object sender, EventArgs e)
		{
			IDesignerHost idh = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (idh != null)
			{
				Type instType = idh.GetType(GetTypeName(3));
				if (instType != null)
					using (DesignerTransaction transaction = idh.CreateTransaction("Creating new ObroVik.MSO.OBDELIXOlInspectorCommandBar..."))
					{
						IComponent newBar = idh.CreateComponent(instType);
						PropertyDescriptor property = TypeDescriptor.GetProperties(newBar)["CommandBarName"];
						if (property != null && property.PropertyType == typeof(string))
						{
							property.SetValue(newBar, newBar.Site.Name);
						}
						// Inspector bars get the same Temporary handling as explorer bars.
						property = TypeDescriptor.GetProperties(newBar)["Temporary"];
						if (property != null && property.PropertyType == typeof(bool))
						{
							property.SetValue(newBar, true);
						}

						transaction.Commit();

						ISelectionService iss = GetService(typeof(ISelectionService)) as ISelectionService;
						if (null != iss)
							iss.SetSelectedComponents(new IComponent[] { newBar });
					}
			}
		}

		protected void OnVerbAddBuiltInControl(object sender, EventArgs e)
		{
			IDesignerHost idh = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (idh != null)
			{
				// Built-in controls are only created and selected, with no property setup.
				Type instType = idh.GetType(GetTypeName(4));
				if (instType != null)
					using (DesignerTransaction transaction = idh.CreateTransaction("Creating new ObroVik.MSO.OBDELIXBuiltInControl..."))
					{
						IComponent newControl = idh.CreateComponent(instType);
						transaction.Commit();

						ISelectionService iss = GetService(typeof(ISelectionService)) as ISelectionService;
						if (null != iss)
							iss.SetSelectedComponents(new IComponent[] { newControl });
					}
			}
		}

		/// <summary>
		/// Returns the raw status from DTTools, and the About verb maps it to text.
		/// </summary>
		private int IsRegistered()
		{
			int status = 0;
			Type t = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
			if (t == null)
				throw new Exception("Class DTTools is not registered.");

			object dtTools = Activator.CreateInstance(t);
			status = Convert.ToInt32(dtTools.GetType().InvokeMember("IsRegistered", BindingFlags.InvokeMethod, null, dtTools, null));
			Globals.ReleaseComObject(dtTools);
			dtTools = null;

			return status;

		}


		protected virtual void OnVerbAbout(object sender, EventArgs e)
		{
			About adlg = new About();
			if (adlg != null)
			{
				// A status of 0 shows "Registered" and 1 shows "Trial"; any other value leaves the
				// dialog's Status as it was. The dialog is disposed once ShowDialog returns.
				int status = IsRegistered();
				if (status == 0)
					adlg.Status = "Registered";
				else if (status == 1)
					adlg.Status = "Trial";

				adlg.ShowDialog();
				adlg.Dispose();
			}
		}

		protected virtual void ComponentPropertyChanging(object sender, ComponentChangingEventArgs e)
		{
			changingHandled = false;
			if (e.Member != null && e.Component is OBDELIXCommandBar)
			{
				changingHandled = true;
				if (Globals.CompareOBDELIXStrings(e.Member.Name, "CommandBarName"))
				{
				}
			}
		}

		protected virtual void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			// After an ImageList changes, each button bound to it whose Image index is now out of
			// range gets -1. For example, a list shrunk to 3 images resets a button with Image 5
			// to -1 and keeps one with Image 2.
			if (e.Component is ImageList)
			{
				for (int i = 0; i < instance.Container.Components.Count; i++)
				{
					IComponent comp = instance.Container.Components[i];
					if (comp is OBDELIXCommandBarButton)
					{
						OBDELIXCommandBarButton btn = comp as OBDELIXCommandBarButton;
						if (btn.ImageList != null && e.Component.Equals(btn.ImageList))
							if (btn.Image >= btn.ImageList.Images.Count)
								btn.Image = -1;
					}
				}
			}
		}

		protected virtual void ComponentRemoving(object sender, ComponentEventArgs e)
		{
			// Before an ImageList leaves the container, every button that points to it has its
			// ImageList cleared.
			if (e.Component is ImageList)
			{
				for (int i = 0; i < instance.Container.Components.Count; i++)
				{
					IComponent comp = instance.Container.Components[i];
					if (comp is OBDELIXCommandBarButton)
					{
						OBDELIXCommandBarButton btn = comp as OBDELIXCommandBarButton;
						if (btn.ImageList != null && e.Component.Equals(btn.ImageList))
							btn.ImageList = null;
					}
				}
			}

		}

		protected virtual void ComponentAdding(object sender, ComponentEventArgs e)
		{
			// The exception propagates out of the add operation, so these component kinds cannot
			// be placed on this module.
			if (e.Component is OBDELIXBaseAppEvents)
				throw new Exception("It isn't possible to place the ObroVik.MSO.OBDELIXBaseAppEvents based components here!");
			if (e.Component is OBDELIXAbstractControlAdapter)
				throw new Exception("It isn't possible to place the ObroVik.MSO.OBDELIXAbstractControlAdapter based components here!");
		}

		// Dispose is used to detach from events.
		protected override void Dispose(bool disposing)
		{
			// Detaching works with new delegate instances because delegates compare equal by
			// target and method.
			if (disposing && iComponentChangeService != null)
			{
				iComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentChanging -= new ComponentChangingEventHandler(ComponentPropertyChanging);
				iComponentChangeService.ComponentAdding -= new ComponentEventHandler(ComponentAdding);
				iComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentRemoving);
			}
			base.Dispose(disposing);
		}
	}
}
