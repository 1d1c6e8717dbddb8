using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ObroVik.MSO
{
    /// <summary>
    /// Handles Microsoft FrontPage application-level events.
    /// </summary>
    [ToolboxBitmap(typeof(OBDELIXFrontPageAppEvents), "FrontPage.bmp")]
    [DesignTimeVisible(true), ComVisible(false), ToolboxItem(false)]
    public class OBDELIXFrontPageAppEvents : OBDELIXBaseAppEvents
    {	
		/// <summary>
		/// Fires before a newly created FrontPage component is displayed.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler OnWebNew;
		/// <summary>
		/// Fires after the opening of a FrontPage component.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler OnWebOpen;
		/// <summary>
		/// Fires when a FrontPage component is closed.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostBeforeAction_EventHandler OnWebClose;
		/// <summary>
		/// Fires after initiating but not completing a publish operation.
		/// </summary>
		[Category("Application")]
        public event OBDELIXFrontPageBeforeWebPublish_EventHandler OnBeforeWebPublish;
		/// <summary>
		/// Fires immediately after a web publish operation.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostAfterAction_EventHandler OnAfterWebPublish;
		/// <summary>
		/// Fires when a new page has been opened, but not yet saved.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler OnPageNew;
		/// <summary>
		/// Fires when the page window loaded but not displayed.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler OnPageOpen;
		/// <summary>
		/// Fires before closing a page window.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostBeforeAction_EventHandler OnPageClose;
		/// <summary>
		/// Fires before saving a page.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostBeforeSave_EventHandler OnBeforePageSave;
		/// <summary>
		/// Fires immediately after a page has been saved.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostAfterAction_EventHandler OnAfterPageSave;
		/// <summary>
		/// Fires when a Web Window gets the focus.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler WindowActivate;
		/// <summary>
		/// Fires when a Web Window loses the focus.
		/// </summary>
		[Category("Application")]
        public event OBDELIXHostActiveObject_EventHandler WindowDeactivate;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates a new instance of the OBDELIXFrontPageAppEvents object and indicates that this component is hosted by a container.
        /// </summary>
        /// <param name="container">A container object that implements the IContainer interface. Typically, the container is an OBDELIXAddinModule component.</param>
        public OBDELIXFrontPageAppEvents(System.ComponentModel.IContainer container)
        {
            // Registering with the container ties this component's lifetime to it, so disposing
            // the container disposes this object too.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new instance of the OBDELIXFrontPageAppEvents object.
        /// </summary>
        public OBDELIXFrontPageAppEvents()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only creates the private container; no events are wired here, because the add-in module
        /// calls the Do* methods directly.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Gets the name of this component.
        /// </summary>
        [Browsable(false)]
        public override string ClassName
		{
			get
			{
				// This text is fixed and shown as the component's display name, so changing it
				// changes what users see.
				return "Microsoft FrontPage Events";
			}
		}

        /// <summary>
        /// Each Do* method does nothing when no handler is attached, and any exception from a
        /// handler goes to the module's error reporting instead of back to the host.
        /// </summary>
        internal void DoOnWebNew(object web)
        {
            if (OnWebNew != null)
            {
                try
                {
                    OnWebNew(this, web);
                }
                catch(Exception e)
                {
                    // Handler exceptions are wrapped and reported so they never reach the COM
                    // caller; the host event then goes on as if the handler had returned.
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoOnWebOpen(object web)
        {
            if (OnWebOpen != null)
            {
                try
                {
                    OnWebOpen(this, web);
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        /// <summary>
        /// The cancel flag is passed in and out so a handler can veto the close; if no handler is
        /// attached, or a handler throws, the host's value is left unchanged.
        /// </summary>
        internal void DoOnWebClose(object web, ref bool cancel)
        {
            if (OnWebClose != null)
            {
                try
                {
                    // The args start with the host's current cancel value, so a handler that does
                    // not touch Cancel keeps the host's choice.
                    OBDELIXHostBeforeActionEventArgs e = new OBDELIXHostBeforeActionEventArgs(web, cancel);
                    OnWebClose(this, e);
                    // This copy-back runs only when the handler returns normally; after an
                    // exception, cancel keeps the value it came in with.
                    cancel = e.Cancel;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        /// <summary>
        /// The destination is given to handlers as it arrives and only Cancel is copied back, so
        /// handlers cannot change where the site is published.
        /// </summary>
        internal void DoOnBeforeWebPublish(object web, string destination, ref bool cancel)
        {
            if (OnBeforeWebPublish != null)
            {
                try
                {
                    OBDELIXFrontPageBeforeWebPublishEventArgs e = new OBDELIXFrontPageBeforeWebPublishEventArgs(web, destination, cancel);
                    OnBeforeWebPublish(this, e);
                    cancel = e.Cancel;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        /// <summary>
        /// The host's success flag is given to handlers and copied back, so a handler may change
        /// the reported result.
        /// </summary>
        internal void DoOnAfterWebPublish(object web, ref bool success)
        {
            if (OnAfterWebPublish != null)
            {
                try
                {
                    OBDELIXHostAfterActionEventArgs e = new OBDELIXHostAfterActionEventArgs(web, success);
                    OnAfterWebPublish(this, e);
                    success = e.Success;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoOnPageNew(object pageWindow)
        {
            if (OnPageNew != null)
            {
                try
                {
                    OnPageNew(this, pageWindow);
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoOnPageOpen(object pageWindow)
        {
            if (OnPageOpen != null)
            {
                try
                {
                    OnPageOpen(this, pageWindow);
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoOnPageClose(object pageWindow, ref bool cancel)
        {
            if (OnPageClose != null)
            {
                try
                {
                    OBDELIXHostBeforeActionEventArgs e = new OBDELIXHostBeforeActionEventArgs(pageWindow, cancel);
                    OnPageClose(this, e);
                    cancel = e.Cancel;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        /// <summary>
        /// Both flags are copied back in order after a normal return; if the handler throws,
        /// neither changes, even if the handler had already set one.
        /// </summary>
        internal void DoOnBeforePageSave(object pageWindow, ref bool saveAsUI, ref bool cancel)
        {
            if (OnBeforePageSave != null)
            {
                try
                {
                    OBDELIXHostBeforeSaveEventArgs e = new OBDELIXHostBeforeSaveEventArgs(pageWindow, saveAsUI, cancel);
                    OnBeforePageSave(this, e);
                    saveAsUI = e.SaveAsUI;
                    cancel = e.Cancel;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoOnAfterPageSave(object pageWindow, ref bool success)
        {
            if (this.OnAfterPageSave != null)
            {
                try
                {
                    OBDELIXHostAfterActionEventArgs e = new OBDELIXHostAfterActionEventArgs(pageWindow, success);
                    this.OnAfterPageSave(this, e);
                    success = e.Success;
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        /// <summary>
        /// The raw window object is passed on as it arrives; nothing here checks its type.
        /// </summary>
        internal void DoWindowActivate(object webWindow)
        {
            if (WindowActivate != null)
            {
                try
                {
                    WindowActivate(this, webWindow);
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }

        internal void DoWindowDeactivate(object webWindow)
        {
            if (WindowDeactivate != null)
            {
                try
                {
                    WindowDeactivate(this, webWindow);
                }
                catch(Exception e)
                {
                    this.AddinModule.DoError(this, OBDELIXExternalException.Wrap(e));
                }
            }
        }
    }
}
