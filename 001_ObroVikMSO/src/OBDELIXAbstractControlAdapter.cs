namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   Base class of the host adapters that show the Windows Forms control of an
	///   <see cref="OBDELIXCommandBarAdvancedControl"/> in a host application. One adapter
	///   component per host type sits in the add-in module; the module then creates an adapter
	///   of the same class for each advanced control, through a public constructor that takes
	///   that control.
	/// </summary>
	[ComVisible(false)]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public abstract class OBDELIXAbstractControlAdapter : Component
	{
		private OBDELIXCommandBarAdvancedControl advancedControl = null;
		private ArrayList windows = new ArrayList();
		private object activeWindow = null;
		private bool disposed = false;

		/// <summary>
		///   Creates the adapter component in the add-in module's container.
		/// </summary>
		protected OBDELIXAbstractControlAdapter(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		///   Creates the adapter component.
		/// </summary>
		protected OBDELIXAbstractControlAdapter()
		{
		}

		/// <summary>
		///   Creates the adapter of an advanced control.
		/// </summary>
		/// <param name="advancedControl">The advanced control shown through this adapter.</param>
		protected OBDELIXAbstractControlAdapter(OBDELIXCommandBarAdvancedControl advancedControl)
		{
			this.advancedControl = advancedControl;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The window objects belong to the explorer and inspector sinks, so they are only
			// forgotten here, not released.
			if (disposing && !disposed)
			{
				disposed = true;
				windows.Clear();
				activeWindow = null;
				advancedControl = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///   The advanced control shown through this adapter; null for the component in the
		///   add-in module.
		/// </summary>
		[Browsable(false)]
		public OBDELIXCommandBarAdvancedControl AdvancedControl
		{
			get
			{
				return this.advancedControl;
			}
		}

		/// <summary>
		///   The host windows (Outlook explorers and inspectors) reported to the adapter.
		/// </summary>
		protected IList Windows
		{
			get
			{
				return this.windows;
			}
		}

		/// <summary>
		///   The host window activated last, or null.
		/// </summary>
		protected object ActiveWindow
		{
			get
			{
				return this.activeWindow;
			}
		}

		/// <summary>
		///   Returns the host application the adapter is written for.
		/// </summary>
		public abstract OBDELIXOfficeHostApp GetHostType();

		/// <summary>
		///   Creates the host command bar control that shows the Windows Forms control and
		///   returns it.
		/// </summary>
		public abstract object DoCreateInstance();

		/// <summary>
		///   Returns the Windows Forms control currently shown in the host.
		/// </summary>
		public abstract object DoGetActiveInstance();

		/// <summary>
		///   Called when Outlook opens a new explorer window.
		/// </summary>
		public virtual void DoNewExplorer(object explorer)
		{
			if (explorer != null && !windows.Contains(explorer))
				windows.Add(explorer);
		}

		/// <summary>
		///   Called when an Outlook explorer window is activated.
		/// </summary>
		public virtual void DoExplorerActivate(object explorer)
		{
			DoNewExplorer(explorer);
			activeWindow = explorer;
		}

		/// <summary>
		///   Called when an Outlook explorer window is closed.
		/// </summary>
		public virtual void DoExplorerClose(object explorer)
		{
			windows.Remove(explorer);
			if (activeWindow == explorer)
				activeWindow = null;
		}

		/// <summary>
		///   Called when Outlook opens a new inspector window.
		/// </summary>
		public virtual void DoNewInspector(object inspector)
		{
			if (inspector != null && !windows.Contains(inspector))
				windows.Add(inspector);
			activeWindow = inspector;
		}
	}
}
