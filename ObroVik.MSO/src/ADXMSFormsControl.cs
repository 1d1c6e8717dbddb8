using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using ObroVik.MSO.Office;

namespace ObroVik.MSO
{
    /// <summary>
    /// Base of the MSForms control wrappers on a document module. The module finds the native
    /// control by ControlName and hands it over through ControlObj; the wrapper then advises itself
    /// on the control's events (the interface named by GetGUID) and reaches its properties late
    /// bound through msfControl.
    /// </summary>
    [ToolboxItem(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class ADXMSFormsControl : System.ComponentModel.Component, IMSFormsControl
    {
        /// <summary>
        /// The native control; set only while the events are connected.
        /// </summary>
        internal object msfControl = null;

        private UCOMIConnectionPoint m_oConnectionPoint = null;
        private int m_Cookie = 0;
        private bool connected = false;
        private string controlName = string.Empty;
        private OBDELIXAddinAdditionalModule owner = null;
        private bool disposed = false;

        /// <summary>
        /// The first explicit dispose removes the connection and releases the native control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                disposed = true;
                this.RemoveConnection();
            }
            base.Dispose(disposing);
        }

        #region ClassInfo
        /// <summary>
        /// The IID of the control's events interface, which the wrapper implements and advises on.
        /// </summary>
        internal abstract string GetGUID();

        /// <summary>
        /// The version-independent ProgID of the native control, for example "Forms.CheckBox".
        /// </summary>
        internal abstract string GetVersionIndependentProgID();

        /// <summary>
        /// Specifies the type of the MSForms control.
        /// </summary>
        [Browsable(false)]
        public abstract OBDELIXNativeMSFControl ControlType
        {
            get;
        }
        #endregion

        /// <summary>
        /// Called after the native control has been connected (true) or before it is released
        /// (false). Wrappers that keep state tied to the native control override it.
        /// </summary>
        internal virtual void OnConnection(bool connected)
        {
        }

        /// <summary>
        /// The name of the control on the document; the document module binds the native control
        /// with this name to the wrapper.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Control")]
        [Description("The name of the MSForms control on the document.")]
        [Editor(typeof(ADXMSFormsControlNameEditor), typeof(UITypeEditor))]
        public string ControlName
        {
            get
            {
                return controlName;
            }
            set
            {
                controlName = value;
            }
        }

        /// <summary>
        /// The document module the control belongs to; its MainModule reports the control's
        /// errors. Set by the module's InitializeComponents.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OBDELIXAddinAdditionalModule Owner
        {
            get
            {
                return owner;
            }
        }

        internal void SetOwner(OBDELIXAddinAdditionalModule owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Gets whether the wrapper is connected to the native control's events.
        /// </summary>
        [Browsable(false)]
        public bool IsConnected
        {
            get
            {
                return connected;
            }
        }

        /// <summary>
        /// The native control. Setting it drops the connection to the previous control, then
        /// advises this wrapper on the new one. The wrapper owns the object it is given: it is
        /// released when the connection is removed, or at once when the control has no connection
        /// point for the events interface. Null only disconnects.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlObj
        {
            get
            {
                return msfControl;
            }
            set
            {
                this.RemoveConnection();
                if (value != null)
                {
                    lock (this)
                    {
                        try
                        {
                            Guid connectionPointGUID = new Guid(this.GetGUID());
                            UCOMIConnectionPointContainer container = (UCOMIConnectionPointContainer)value;
                            container.FindConnectionPoint(ref connectionPointGUID, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null)
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                        }
                        catch
                        {
                        }
                        connected = m_Cookie > 0;
                        if (connected)
                        {
                            msfControl = value;
                        }
                        else
                        {
                            if (m_oConnectionPoint != null)
                                Globals.ReleaseComObject(m_oConnectionPoint);
                            m_oConnectionPoint = null;
                            m_Cookie = 0;
                            Globals.ReleaseComObject(value);
                        }
                    }
                    if (connected)
                        this.OnConnection(true);
                }
            }
        }

        /// <summary>
        /// Unadvises the wrapper and releases the connection point and the native control. Does
        /// nothing when not connected.
        /// </summary>
        private void RemoveConnection()
        {
            if (!connected)
                return;
            this.OnConnection(false);
            lock (this)
            {
                try
                {
                    if (m_Cookie != 0 && m_oConnectionPoint != null)
                        m_oConnectionPoint.Unadvise(m_Cookie);
                }
                catch
                {
                }
                finally
                {
                    if (m_oConnectionPoint != null)
                        Globals.ReleaseComObject(m_oConnectionPoint);
                    if (msfControl != null)
                        Globals.ReleaseComObject(msfControl);
                    m_oConnectionPoint = null;
                    m_Cookie = 0;
                    msfControl = null;
                    connected = false;
                }
            }
        }
    }
}
