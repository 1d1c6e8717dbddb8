using System;
using System.ComponentModel;

namespace ObroVik.MSO
{
	/// <summary>
	/// AppEvents component for Microsoft MapPoint
	/// </summary>	
	[System.Runtime.InteropServices.ComVisible(false)]	
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public class OBDELIXMapPointAppEvents : OBDELIXBaseAppEvents
	{
		#region events
		/// <summary>
		/// Occurs when a new map is created.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler New;
		/// <summary>
		/// Occurs when a map is opened.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler Open;
		/// <summary>
		/// Occurs when MapPoint quits.
		/// </summary>
		[Category("Application")]
		public event System.EventHandler Quit;
		/// <summary>
		/// Occurs before the map is saved. MapPoint names no document, so HostObject is null.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeSave_EventHandler BeforeSave;
		/// <summary>
		/// Occurs before the map is closed.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostAction_EventHandler BeforeClose;
		#endregion events

		#region constructors and destructor
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXMapPointAppEvents</c>
		/// </summary>
		/// <param name="container">An <see cref="System.ComponentModel.IContainer" /> that represents the container for the <c>ObroVik.MSO.OBDELIXMapPointAppEvents</c></param>
		public OBDELIXMapPointAppEvents(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			InitializeComponent();
		}
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXMapPointAppEvents</c>
		/// </summary>
		public OBDELIXMapPointAppEvents()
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
			// OBDELIXMapPointAppEvents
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
				return Consts.obdelixMapPointApplicationEventsClassName;
			}		
		}
		#endregion ClassName property	

		#region internal wrappers
		/// <summary>
		/// Each Do* wrapper raises its event for the MapPoint sink and shields the host from
		/// subscriber exceptions.
		/// </summary>
		internal void DoNew()
		{
			if (New != null)
			{
				try
				{
					New.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoOpen()
		{
			if (Open != null)
			{
				try
				{
					Open.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoQuit()
		{
			if (Quit != null)
			{
				try
				{
					Quit.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Both flags go into one args object; what the handlers leave in Cancel goes back to
		/// MapPoint. A throwing handler leaves cancel as MapPoint passed it.
		/// </summary>
		internal void DoBeforeSave(bool saveAsUI, ref bool cancel)
		{
			if (BeforeSave != null)
			{
				try
				{
					OBDELIXHostBeforeSaveEventArgs e = new OBDELIXHostBeforeSaveEventArgs(null, saveAsUI, cancel);
					BeforeSave.Invoke(this, e);
					cancel = e.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoBeforeClose(ref bool cancel)
		{
			if (BeforeClose != null)
			{
				try
				{
					OBDELIXHostActionEventArgs e = new OBDELIXHostActionEventArgs(cancel);
					BeforeClose.Invoke(this, e);
					cancel = e.Cancel;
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
