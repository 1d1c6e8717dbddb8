// Stand-in Outlook: its two kinds of window as the object model has them. An explorer shows a
// folder and its selection, an inspector shows one item; each has its own command bars and raises
// its events (Activate, SelectionChange, FolderSwitch, Close ...) to the add-in's sinks. The forms
// (ExplorerForm, InspectorForm) only show them and pass the user's actions on.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
	/// <summary>
	/// What explorers and inspectors share: the command bars, and becoming the active window.
	/// </summary>
	public abstract class Window : ConnectionPointContainer
	{
		private bool active;

		protected Window(OutlookApplication application, params string[] iids) : base(iids)
		{
			Application = application;
			CommandBars = new CommandBars(application);
		}

		public OutlookApplication Application { get; private set; }
		public CommandBars CommandBars { get; private set; }
		public abstract string Caption { get; }

		/// <summary>
		/// Raised when the window becomes active (so that its form comes to the front), when it
		/// closes and when what it shows changes.
		/// </summary>
		public event EventHandler Activated;
		public event EventHandler Closed;
		public event EventHandler Changed;

		public bool IsActive
		{
			get { return active; }
		}

		/// <summary>
		/// The window gets the focus: the window that had it is deactivated, then Activate is
		/// raised.
		/// </summary>
		public void Activate()
		{
			if (active)
				return;
			Application.SetActiveWindow(this);
			active = true;
			Fire("Activate", new object[0]);
			if (Activated != null)
				Activated(this, EventArgs.Empty);
		}

		public void Deactivate()
		{
			if (!active)
				return;
			active = false;
			Fire("Deactivate", new object[0]);
		}

		/// <summary>
		/// Raises Close, then the window, its bars and its controls are gone.
		/// </summary>
		protected void CloseWindow()
		{
			if (Disconnected)
				return;
			Fire("Close", new object[0]);
			active = false;
			Application.RemoveWindow(this);
			CommandBars.Disconnect();
			Disconnect();
			if (Closed != null)
				Closed(this, EventArgs.Empty);
			Application.WindowClosed();
		}

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A window that shows a folder: its current folder and view, the selected items.
	/// </summary>
	public class Explorer : Window, Outlook.Explorer
	{
		private const string ExplorerEvents = "0006304F-0000-0000-C000-000000000046";
		private const string ExplorerEvents_10 = "0006300F-0000-0000-C000-000000000046";
		private const int E_FAIL = unchecked((int)0x80004005);
		private Folder currentFolder;
		private ArrayList selection = new ArrayList();

		internal Explorer(OutlookApplication application, Folder folder) : base(application, ExplorerEvents, ExplorerEvents_10)
		{
			currentFolder = folder;
		}

		public override string Caption
		{
			get { return currentFolder.Name + " - Microsoft Outlook"; }
		}

		/// <summary>
		/// Switching the folder raises BeforeFolderSwitch, which the add-in may cancel, then
		/// FolderSwitch; the selection of the old folder is dropped.
		/// </summary>
		public Folder CurrentFolder
		{
			get { return currentFolder; }
			set
			{
				if (value == currentFolder)
					return;
				object[] args = new object[] { value, false };
				Fire("BeforeFolderSwitch", args);
				if ((bool)args[1])
					return;
				currentFolder = value;
				bool hadSelection = selection.Count > 0;
				selection.Clear();
				Fire("FolderSwitch", new object[0]);
				if (hadSelection)
					Fire("SelectionChange", new object[0]);
				CommandBars.Update();
				OnChanged();
			}
		}

		/// <summary>
		/// The view of the current folder; a folder without a view has none, and asking fails.
		/// </summary>
		public object CurrentView
		{
			get
			{
				if (currentFolder.View == null)
					throw new COMException("The folder " + currentFolder.Name + " is not shown in a view.", E_FAIL);
				return currentFolder.View;
			}
		}

		public Selection Selection
		{
			get { return new Selection(selection); }
		}

		Outlook.Selection Outlook.Explorer.Selection
		{
			get { return Selection; }
		}

		/// <summary>
		/// The user selects items of the current folder: SelectionChange is raised.
		/// </summary>
		public void Select(ICollection items)
		{
			selection = new ArrayList(items);
			Fire("SelectionChange", new object[0]);
			CommandBars.Update();
			OnChanged();
		}

		public void Close()
		{
			CloseWindow();
		}
	}

	/// <summary>
	/// A window that shows one item.
	/// </summary>
	public class Inspector : Window, Outlook.Inspector
	{
		private const string InspectorEvents = "0006307D-0000-0000-C000-000000000046";
		private const string InspectorEvents_10 = "0006302A-0000-0000-C000-000000000046";
		private object item;

		internal Inspector(OutlookApplication application, object item, OlEditorType editorType) : base(application, InspectorEvents, InspectorEvents_10)
		{
			this.item = item;
			EditorType = editorType;
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "IOlInspector", "_Inspector" }; }
		}

		public object CurrentItem
		{
			get { return item; }
		}

		public OlEditorType EditorType { get; private set; }

		public override string Caption
		{
			get
			{
				MailItem mail = item as MailItem;
				return (mail != null && !String.IsNullOrEmpty(mail.Subject) ? mail.Subject : "Untitled") + " - Message";
			}
		}

		/// <summary>
		/// Closes the window; SaveMode olSave (0) saves the item first, olDiscard (1) and
		/// olPromptForSave (2, asked by the window before) do not.
		/// </summary>
		public void Close(object SaveMode)
		{
			if (Convert.ToInt32(SaveMode) == 0)
				((MailItem)item).Save();
			CloseWindow();
		}
	}
}
