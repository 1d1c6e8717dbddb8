using System;
using System.ComponentModel;

namespace ObroVik.MSO
{
	/// <summary>
	/// AppEvents component for Microsoft Access. Access has no application event interface; the
	/// add-in module polls the current project on a timer and raises these events from it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public class OBDELIXAccessAppEvents : OBDELIXBaseAppEvents
	{
		#region events
		/// <summary>
		/// Occurs when a database is opened in Access.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler OpenDatabase;
		/// <summary>
		/// Occurs when the open database is closed or another one replaces it.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler CloseDatabase;
		/// <summary>
		/// Occurs when the current object, its type or its state changes.
		/// </summary>
		[Category("Application")]
		public event OBDELIXAccessObjectChanged_EventHandler CurrentObjectChanged;
		/// <summary>
		/// Occurs on a poll that found no change.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler AccessIdle;
		#endregion events

		#region constructors and destructor
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXAccessAppEvents</c>
		/// </summary>
		/// <param name="container">An <see cref="System.ComponentModel.IContainer" /> that represents the container for the <c>ObroVik.MSO.OBDELIXAccessAppEvents</c></param>
		public OBDELIXAccessAppEvents(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXAccessAppEvents</c>
		/// </summary>
		public OBDELIXAccessAppEvents()
		{
			InitializeComponent();
		}
		#endregion constructors and destructor

		#region Component Designer generated code
		/// <exclude />
		private System.ComponentModel.Container components = null;
		/// <exclude />
		private void InitializeComponent()
		{
			//
			// OBDELIXAccessAppEvents
			//		
			this.components = new System.ComponentModel.Container();
		}
		#endregion Component Designer generated code

		#region ClassName property
		/// <summary>
		/// Provides the class name for the Add-in
		/// </summary>
		[BrowsableAttribute(false)]			
		public override string ClassName
		{			
			get
			{				
				return Consts.obdelixAccessApplicationEventsClassName;
			}		
		}
		#endregion ClassName property	

		#region internal wrappers
		/// <summary>
		/// Each Do* wrapper raises its event for the Access timer and shields the host from
		/// subscriber exceptions.
		/// </summary>
		internal void DoOpenDatabase()
		{
			if (OpenDatabase != null)
			{
				try
				{
					OpenDatabase.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoCloseDatabase()
		{
			if (CloseDatabase != null)
			{
				try
				{
					CloseDatabase.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Handlers get the object's name, its type and its state flags as the poll read them.
		/// </summary>
		internal void DoCurrentObjectChanged(string name, OBDELIXAcObjectType objType, OBDELIXAcObjectState objState)
		{
			if (CurrentObjectChanged != null)
			{
				try
				{
					CurrentObjectChanged.Invoke(this, name, objType, objState);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoAccessIdle()
		{
			if (AccessIdle != null)
			{
				try
				{
					AccessIdle.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		#endregion internal wrappers
	}
}
