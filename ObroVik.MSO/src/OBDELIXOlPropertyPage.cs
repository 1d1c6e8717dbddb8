/*
 * A user control that acts as a COM-visible property page by implementing IPropertyPage and
 * forwarding host calls to .NET events and properties. Reading Dirty raises the Dirty event and
 * returns the flag the handlers set, or true if there are no handlers; Apply raises the Apply
 * event. When the control loads outside design mode, it reaches its ActiveX wrapper through
 * reflection and caches that wrapper's client site. OnStatusChange later uses the cached site to
 * notify the host. The COM register and unregister functions add and remove a "Control" subkey
 * under the class key.
 */
namespace ObroVik.MSO
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using ObroVik.MSO;

	#region ObroVik.MSO.OBDELIXOlPropertyPage
	/// <summary>
	/// A fixed Guid gives the COM class the same CLSID on every registration.
	/// </summary>
	[ToolboxItem(false)]
	[Guid("7778C053-6FF1-409a-A0B9-CE47F50ECAC3")]
	public class OBDELIXOlPropertyPage : System.Windows.Forms.UserControl, IPropertyPage
	{
        [Category("Outlook")]
        public event OBDELIXDirty_EventHandler Dirty;
        [Category("Outlook")]
        public event EventHandler Apply;

        #region Component Designer generated code

        #region Constructor
        public OBDELIXOlPropertyPage()
		{
			InitializeComponent();
		}
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            // 
            // OBDELIXOlPropertyPage
            // 
            this.Name = "OlPropertyPage";
            this.Size = new System.Drawing.Size(168, 136);
            this.Load += new System.EventHandler(this.OlPropertyPage_Load);
        }
        #endregion

        #endregion

        #region IPropertyPage Implementation
        /// <summary>
        /// The host receives the HelpFile and HelpContext property values, which default to "" and
        /// 0.
        /// </summary>
        void ObroVik.MSO.IPropertyPage.GetPageInfo(ref string helpFile, ref int helpContext)
        {
            helpFile = this.HelpFile;
            helpContext = this.HelpContext;
        }

        /// <summary>
        /// Each read raises Dirty with one fresh args object that all handlers share, so the value
        /// left in e.Dirty after the last handler is returned; with no subscribers the page always
        /// reports dirty.
        /// </summary>
        bool ObroVik.MSO.IPropertyPage.Dirty
        {
            get
            {
                if (Dirty != null)
                {
                    OBDELIXDirtyEventArgs e = new OBDELIXDirtyEventArgs();
                    Dirty(this, e);
                    return e.Dirty;
                }
                else
                    return true;
            }
        }

		[Category("Outlook")]
		[Browsable(true)]
		[DefaultValue("")]
		public string HelpFile
		{
			get{return helpFile;}
			set{helpFile = value;}
		}
		
		[Category("Outlook")]
		[Browsable(true)]
		[DefaultValue(0)]
		public int HelpContext
		{
			get{return helpContext;}
			set{helpContext = value;}
		}

        /// <summary>
        /// Raises Apply with EventArgs.Empty; with no subscriber the call does nothing.
        /// </summary>
        void ObroVik.MSO.IPropertyPage.Apply()
        {
            if (Apply != null)
                Apply(this, EventArgs.Empty);
        }

        #endregion

        #region Private Members
		private	System.ComponentModel.Container components = null;
		private string helpFile = "";
		private int helpContext = 0;

        /// <summary>
        /// Holds the site object returned by GetClientSite; it stays null until a lookup succeeds,
        /// and it is protected so derived pages can use it.
        /// </summary>
        protected object clientSite = null;
		#endregion

        #region Private routines
		/// <summary>
		/// A linear, case-sensitive search by exact name that returns the first match or null.
		/// </summary>
		private System.Reflection.PropertyInfo GetMemberByName(System.Reflection.PropertyInfo[] pi, string suche)
		{
			foreach (System.Reflection.PropertyInfo m in pi)
			{
				if (m.Name == suche)
				{ 
					return m;
				}
			}
			return null;
		}
		#endregion
        
        #region Methods
        /// <summary>
        /// Returns early in design mode, leaving clientSite null; otherwise any exception in the
        /// lookup is shown in a message box, and clientSite keeps its previous value.
        /// </summary>
        private void GetClientSite()
        {
            System.Type type = null;

			try
			{
                if (this.DesignMode)
                    return;
                
                string assemblyName = System.Type.GetType("System.Object").Assembly.CodeBase;
                assemblyName = assemblyName.Replace("mscorlib.dll", "System.Windows.Forms.dll");
                assemblyName = assemblyName.Replace("file:///", System.String.Empty);
                assemblyName = System.Reflection.AssemblyName.GetAssemblyName(assemblyName).FullName; 
				string typeName = System.Reflection.Assembly.CreateQualifiedName(assemblyName, "System.Windows.Forms.Control");
				type = System.Type.GetType(typeName);
				
				// Public and NonPublic together let the property search find ActiveXInstance
				// whatever its visibility.
				System.Reflection.BindingFlags bflagsMember = System.Reflection.BindingFlags.IgnoreCase |  
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;

				System.Reflection.BindingFlags bflagsMethod = System.Reflection.BindingFlags.InvokeMethod;
			
				System.Reflection.PropertyInfo[] pi = type.GetProperties(bflagsMember);
				System.Reflection.PropertyInfo m = this.GetMemberByName(pi, "ActiveXInstance");
				// The ActiveXInstance value is read from this control, and its runtime type is
				// then used to invoke GetClientSite by name.
				object objAxSource = m.GetValue(this, null);
				type = objAxSource.GetType();
				clientSite = type.InvokeMember("GetClientSite", bflagsMethod, null, objAxSource, null);
			}
			catch(Exception ex)
			{
				MessageBox.Show(String.Format("{0} error: the add-in has fired an exception. ", this.GetType().Name) + ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// If Load has not cached the site, it is fetched here; the notification goes out by
        /// reflection, and any failure is caught and ignored, so callers never get an exception.
        /// </summary>
        public void OnStatusChange()
        {
            try 
            {
                if (clientSite == null)
                    GetClientSite();
                clientSite.GetType().InvokeMember("OnStatusChange", System.Reflection.BindingFlags.InvokeMethod, null, clientSite, null);
            }
            catch {}
        }
        #endregion

        /// <summary>
        /// The site is cached as soon as the control loads, so later OnStatusChange calls skip the
        /// reflection lookup.
        /// </summary>
        private void OlPropertyPage_Load(object sender, EventArgs e)
        {
            if (clientSite == null)
                GetClientSite();
        }

        #region Registration

        /// <summary>
        /// Called during COM registration with the class key path; the HKEY_CLASSES_ROOT\ prefix is
        /// removed because the key is opened relative to ClassesRoot, and the "Control" subkey is
        /// the standard COM marker for a control.
        /// </summary>
        [ComRegisterFunction()]
        public static void OlPropertyPageRegister(string key)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            Microsoft.Win32.RegistryKey m_RegKey = null;
            try 
            {
                System.Text.StringBuilder Key = new System.Text.StringBuilder(key);
                Key.Replace(@"HKEY_CLASSES_ROOT\", "");
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Key.ToString(), true);
                if (null != regKey)
                {
                    m_RegKey = regKey.CreateSubKey("Control");
                    if (null != m_RegKey)
                        m_RegKey.Close();
                    if (null != regKey)
                        regKey.Close();
                }
            }
            catch
            {
                // On any error, whichever keys were opened are closed and the exception is
                // swallowed, so registration itself does not fail.
                if (null != regKey)
                    regKey.Close();
                if(null != m_RegKey)
                    m_RegKey.Close();
            }
        }
        /// <summary>
        /// Reverses registration by deleting the "Control" subkey; passing false means a missing
        /// subkey is not treated as an error.
        /// </summary>
        [ComUnregisterFunction()]
        public static void OlPropertyPageUnregister(string key)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try 
            {
                System.Text.StringBuilder Key = new System.Text.StringBuilder(key);
                Key.Replace(@"HKEY_CLASSES_ROOT\", "");
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(Key.ToString(), true);
                if (null != regKey)
                {
                    regKey.DeleteSubKey("Control", false);
                    regKey.Close();
                }
            }
            catch 
            {
                if (null != regKey)
                    regKey.Close();
            }
        }
        #endregion  //Registration
    }
    #endregion
}
