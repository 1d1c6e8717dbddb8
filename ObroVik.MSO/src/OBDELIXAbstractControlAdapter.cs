namespace ObroVik.MSO
{
	#region Using directives
	using System;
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
		public abstract void DoNewExplorer(object explorer);

		/// <summary>
		///   Called when an Outlook explorer window is activated.
		/// </summary>
		public abstract void DoExplorerActivate(object explorer);

		/// <summary>
		///   Called when an Outlook explorer window is closed.
		/// </summary>
		public abstract void DoExplorerClose(object explorer);

		/// <summary>
		///   Called when Outlook opens a new inspector window.
		/// </summary>
		public abstract void DoNewInspector(object inspector);
	}
}
