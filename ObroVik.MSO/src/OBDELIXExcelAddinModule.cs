/*
 * A component for an Excel automation add-in that implements the Office add-in connection
 * interface. The host calls OnConnection, OnStartupComplete, OnBeginShutdown and OnDisconnection,
 * and each one raises a matching event when it has subscribers. Any handler exception goes through
 * DoError, which lets OnError subscribers mark it handled before a message box would appear. The
 * host object is held from connection to disconnection, and its COM reference is released at the
 * end. Static helpers, keyed by a type's ProgId attribute, add or remove a numbered OPEN value
 * under the current user's Excel options, and CVErr builds Excel error values.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;
using Extensibility;

namespace ObroVik.MSO
{
	/// <summary>
	///   The OBDELIXExcelAddinModule component provides access to Excel objects from an Excel automation add-in.
	/// </summary>
	[GuidAttribute("AB1CAA5E-9924-463c-964C-36CC66EF8AB7")]
	[DesignerAttribute(typeof(ExcelAddinModuleDesigner), typeof(IRootDesigner))]
	[ToolboxItem(false)]
    public class OBDELIXExcelAddinModule : System.ComponentModel.Component, Extensibility.IDTExtensibility2
    {
    #region Constructor and destructor

        public OBDELIXExcelAddinModule()
        {
        }

        /// <summary>
        /// Only records that managed disposal ran. Nothing else is freed here, so repeated calls
        /// just reach the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                disposed = true;
            }
            base.Dispose(disposing);
        }
    #endregion

    #region Hidden methods
		/// <summary>
		/// These overrides only call the base, and ComVisible(false) keeps them off the COM
		/// interface generated for the class.
		/// </summary>
		[ComVisible(false)]
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		[ComVisible(false)]
		public override bool Equals(object obj)
		{
			return base.Equals (obj);
		}

		[ComVisible(false)]
		public override string ToString()
		{
			return base.ToString ();
		}

		[ComVisible(false)]
		public override System.Runtime.Remoting.ObjRef CreateObjRef(System.Type requestedType)
		{
			return base.CreateObjRef (requestedType);
		}
		[ComVisible(false)]
		public override object InitializeLifetimeService()
		{
			return base.InitializeLifetimeService ();
		}
	#endregion

    #region Registration

        /// <summary>
        /// Without a ProgId attribute nothing happens. Otherwise a temporary instance writes the
        /// Excel OPEN value, and then the CLSID's InprocServer32 default value may be patched.
        /// </summary>
        public static void OBDELIXExcelAddinRegister(Type t)
        {
            string pid = string.Empty;
            foreach (Attribute a in t.GetCustomAttributes(false))
            {
                if (Globals.CompareOBDELIXStrings(a.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute"))
                {
                    ProgIdAttribute attr = (ProgIdAttribute)a;
                    pid = attr.Value;
                }
            }
            if (pid != string.Empty)
            {
                RegistryKey rkAssembly = null;
                RegistryKey rkInprocServer32 = null;
                // Activator needs a public parameterless constructor. A type that is not this
                // class or a subclass yields null, and then registration is silently skipped.
                OBDELIXExcelAddinModule addin = Activator.CreateInstance(t) as OBDELIXExcelAddinModule;
                if (addin != null)
                {
                    addin.AutomationAddinRegister(pid);
                    try
                    {
                        // Only the InprocServer32 subkey is opened writable, since it is the only
                        // key changed.
                        rkAssembly = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), false);
                        if (rkAssembly != null)
                        {
                            rkInprocServer32 = rkAssembly.OpenSubKey("InprocServer32", true);
                            if (rkInprocServer32 != null)
                            {
                                string val = (string)rkInprocServer32.GetValue("", string.Empty);
                                // A bare file name is replaced by the same name in the system
                                // folder, for example C:\Windows\System32\mscoree.dll. Any other
                                // value is left as it is.
                                if (Globals.CompareOBDELIXStrings(val, "mscoree.dll"))
                                {
                                    rkInprocServer32.SetValue("", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "mscoree.dll"));
                                }
                                rkInprocServer32.Close();
                                // Clearing the variable after Close keeps the catch block from
                                // closing this key a second time if rkAssembly.Close throws.
                                rkInprocServer32 = null;
                            }
                            rkAssembly.Close();
                        }
                    }
                    catch
                    {
                        // Registry failures in this step are swallowed after any still-open key is
                        // closed, and the OPEN value written earlier stays in place.
                        if (rkInprocServer32 != null)
                        {
                            rkInprocServer32.Close();
                        }
                        if (rkAssembly != null)
                        {
                            rkAssembly.Close();
                        }

                    }
                    // The instance exists only to reach the instance registry helpers.
                    addin.Dispose();
                }
            }
        }

        /// <summary>
        /// Looks up the ProgId the same way as registration, then removes every OPEN value that
        /// mentions it.
        /// </summary>
        public static void OBDELIXExcelAddinUnregister(Type t)
        {
            string pid = string.Empty;
            foreach (Attribute a in t.GetCustomAttributes(false))
            {
                if (Globals.CompareOBDELIXStrings(a.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute"))
                {
                    ProgIdAttribute attr = (ProgIdAttribute)a;
                    pid = attr.Value;
                }
            }
            if (pid != string.Empty)
            {
                OBDELIXExcelAddinModule addin = Activator.CreateInstance(t) as OBDELIXExcelAddinModule;
                if (addin != null)
                {
                    if (addin != null)
                    {
                        addin.AutomationAddinUnregister(pid);
                        addin.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Versions below 10 are skipped. GetExcelVersion falls back to 9 when it cannot tell, so
        /// an unknown version writes nothing.
        /// </summary>
        internal void AutomationAddinRegister(string pID)
        {
            int version = GetExcelVersion();
            if (version >= 10)
            {
                // {0} takes the version, so 12 gives Software\Microsoft\Office\12.0\Excel\Options
                // under the current user.
                RegKey(pID, @"Software\Microsoft\Office\{0}.0\Excel\Options", version);
            }
        }

        internal void AutomationAddinUnregister(string pID)
        {
            int version = GetExcelVersion();
            if (version >= 10)
            {
                UnregKey(pID, @"Software\Microsoft\Office\{0}.0\Excel\Options", version);
            }
        }

        /// <summary>
        /// Reads the default value of Excel.Application\CurVer, such as "Excel.Application.16", and
        /// parses the text after the last dot, giving 16. A missing key, a value with no dot, or a
        /// non-numeric tail (through the caught exception) all end in 9.
        /// </summary>
        private int GetExcelVersion()
        {
            RegistryKey rk = null;
            try
            {
                rk = Registry.ClassesRoot.OpenSubKey(@"Excel.Application\CurVer", false);
                if (rk != null)
                {
                    string ver = rk.GetValue("", "Excel.Application.9").ToString();
                    rk.Close();
                    int pos = ver.LastIndexOf(".");
                    if (pos >= 0)
                    {
                        ver = ver.Remove(0, pos + 1);
                        return Convert.ToInt32(ver);
                    }
                }
            }
            catch
            {
                if (rk != null)
                {
                    rk.Close();
                }
            }
            return 9;
        }

        /// <summary>
        /// Finds the last OPEN-prefixed name in sorted order and writes the next one. With no OPEN
        /// value it writes OPEN, with only OPEN it writes OPEN1, and with OPEN, OPEN1 and OPEN2 it
        /// writes OPEN3.
        /// </summary>
        private void RegKey(string pID, string keyName, int version)
        {
            RegistryKey rk = null;
            try
            {
                rk = Registry.CurrentUser.OpenSubKey(string.Format(keyName, version), true);
                if (rk != null)
                {
                    string[] names = rk.GetValueNames();
                    Array.Sort(names);
                    int index = -1;
                    for (int i = 0; i < names.Length; i++)
                    {
                        // The loop does not stop at a match, so index ends at the last matching
                        // name in sorted order.
                        if (Globals.IndexOfOBDELIXString(names[i], "OPEN") == 0)
                        {
                            index = i;
                        }
                    }
                    if (index == -1)
                    {
                        // The data is the /A switch followed by the quoted ProgId, e.g. /A
                        // "My.Addin". UnregKey finds entries by searching this text for the
                        // ProgId.
                        rk.SetValue("OPEN", "/A \"" + pID + "\"");
                    }
                    else if (Globals.CompareOBDELIXStrings(names[index], "OPEN"))
                    {
                        rk.SetValue("OPEN1", "/A \"" + pID + "\"");
                    }
                    else
                    {
                        // Strips the four-letter OPEN prefix and parses the rest. A name such as
                        // OPENX throws here, and the catch swallows it, so nothing is written.
                        string num = names[index].Remove(0, 4);
                        int number = Convert.ToInt32(num);
                        rk.SetValue("OPEN" + (number + 1).ToString(), "/A \"" + pID + "\"");
                    }
                    rk.Close();
                }
            }
            catch
            {
                // Errors such as a missing key permission end here without being reported, after
                // the key is closed.
                if (rk != null)
                {
                    rk.Close();
                }
            }
        }

        /// <summary>
        /// Removes every OPEN-prefixed value whose data contains the ProgId, so repeated
        /// registrations all go. The other OPEN values keep their numbers, and RegKey always writes
        /// after the last one rather than filling a gap.
        /// </summary>
        private void UnregKey(string pID, string keyName, int version)
        {
            RegistryKey rk = null;
            try
            {
                rk = Registry.CurrentUser.OpenSubKey(string.Format(keyName, version), true);
                if (rk != null)
                {
                    string[] names = rk.GetValueNames();
                    Array.Sort(names);
                    for (int i = 0; i < names.Length; i++)
                    {
                        // Deleting inside the loop is fine because names is an array taken before
                        // the loop starts.
                        if (Globals.IndexOfOBDELIXString(names[i], "OPEN") == 0 && Globals.IndexOfOBDELIXString(rk.GetValue(names[i]).ToString(), pID) >= 0)
                        {
                            rk.DeleteValue(names[i]);
                        }
                    }
                    rk.Close();
                }
            }
            catch
            {
                if (rk != null)
                {
                    rk.Close();
                }
            }
        }
	#endregion

	#region Error
        /// <summary>
        /// Called by each lifecycle method when a handler throws. OnError handlers may set Handled,
        /// and only when it stays false does a message box show, titled with the exception's Source
        /// and naming this runtime type.
        /// </summary>
        internal void DoError(System.Exception e)
        {
            OBDELIXErrorEventArgs eventargs = new OBDELIXErrorEventArgs(e);
            if (onError != null)
            {
                onError(eventargs);
            }
            if (!eventargs.Handled)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("{0} error: the add-in has fired an exception. ", GetType().Name) + e.Message,
                    e.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    #endregion

    #region Events
        /// <summary>
        ///   Occurs when the add-in is connected to the host application.
        /// </summary>
        [Category("Excel Add-in")]
        [Description("Occurs when the add-in is connected to the host application.")]
        public event OBDELIXEvents_EventHandler AddinInitialize
        {
            // Handlers are stored in the private delegate fields below, which the
            // IDTExtensibility2 methods invoke directly.
            [ComVisible(false)]
            add { addinInitialize += value; }
            [ComVisible(false)]
            remove { addinInitialize -= value; }
        }
        /// <summary>
        ///   Fires when the startup of the host application is complete (after the AddInInitialize event).
        /// </summary>
        [Category("Excel Add-in")]
        [Description("Fires when the startup of the host application is complete (after the AddInInitialize event).")]
        public event OBDELIXEvents_EventHandler AddinStartupComplete
        {
            [ComVisible(false)]
            add { addinStartupComplete += value; }
            [ComVisible(false)]
            remove { addinStartupComplete -= value; }
        }
        /// <summary>
        ///   This event fires when the add-in is disconnected from the host application, either programmatically or through the Add-in Manager.
        /// </summary>
        [Category("Excel Add-in")]
        [Description("This event fires when the add-in is disconnected from the host application, either programmatically or through the Add-in Manager.")]
        public event OBDELIXEvents_EventHandler AddinFinalize
        {
            [ComVisible(false)]
            add { addinFinalize += value; }
            [ComVisible(false)]
            remove { addinFinalize -= value; }
        }
        /// <summary>
        ///   This event fires before the host application begins its unloading process.
        /// </summary>
        [Category("Excel Add-in")]
        [Description("This event fires before the host application begins its unloading process.")]
        public event OBDELIXEvents_EventHandler AddinBeginShutdown
        {
            [ComVisible(false)]
            add { addinBeginShutdown += value; }
            [ComVisible(false)]
            remove { addinBeginShutdown -= value; }
        }
        /// <summary>
        ///   Fires when the add-in code generates an exception.
        /// </summary>
        [Category("Excel Add-in")]
        [Description("Fires when the add-in code generates an exception.")]
        public event OBDELIXError_EventHandler OnError
        {
            [ComVisible(false)]
            add { onError += value; }
            [ComVisible(false)]
            remove { onError -= value; }
        }
    #endregion

    #region Hidden fields
        private bool disposed = false;
        private object applicationObject = null;
        /// <summary>
        /// Holds after-startup until OnConnection overwrites it with the host's value. The cast
        /// keeps the numeric value of ext_ConnectMode.
        /// </summary>
        private OBDELIXConnectMode connectMode = OBDELIXConnectMode.obdelix_cm_AfterStartup;
        private OBDELIXEvents_EventHandler addinInitialize = null;
        private OBDELIXEvents_EventHandler addinStartupComplete = null;
        private OBDELIXEvents_EventHandler addinFinalize = null;
        private OBDELIXEvents_EventHandler addinBeginShutdown = null;
        private OBDELIXError_EventHandler onError = null;
    #endregion

    #region Public OBDELIXExcelAddinModule properties
        ///<summary>
        /// A reference to the Office application object
        ///</summary>
        [BrowsableAttribute(false)]
        [ComVisible(false)]
        public object HostApplication { get { return applicationObject; } }
    #endregion

    #region Hidden IDTExtensibility2

        /// <summary>
        /// The host object is stored before AddinInitialize is raised, so handlers can already use
        /// HostApplication. A handler exception is wrapped and reported through DoError rather than
        /// passed back to the host.
        /// </summary>
        void IDTExtensibility2.OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            applicationObject = application;
            this.connectMode = (OBDELIXConnectMode)connectMode;
            if (addinInitialize != null)
            {
                try
                {
                    addinInitialize(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    DoError(OBDELIXExternalException.Wrap(e));
                }
            }
        }
        /// <summary>
        ///   Raises AddinFinalize, then lets the host application go.
        /// </summary>
        void IDTExtensibility2.OnDisconnection(Extensibility.ext_DisconnectMode removeMode, ref Array custom)
        {
            if (addinFinalize != null)
            {
                try
                {
                    addinFinalize(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    DoError(OBDELIXExternalException.Wrap(e));
                }
            }
            // The release comes after AddinFinalize, so handlers can still reach HostApplication.
            // Afterwards the property returns null.
            if (applicationObject != null)
            {
                Globals.ReleaseComObject(applicationObject);
                applicationObject = null;
            }
        }
        /// <summary>
        /// Changes to the host's add-in list raise no event.
        /// </summary>
        void IDTExtensibility2.OnAddInsUpdate(ref Array custom) { }

        /// <summary>
        /// Same pattern as connection: the event is raised only when it has subscribers, and a
        /// handler exception becomes a DoError report.
        /// </summary>
        void IDTExtensibility2.OnStartupComplete(ref Array custom)
        {
            if (addinStartupComplete != null)
            {
                try
                {
                    addinStartupComplete(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    DoError(OBDELIXExternalException.Wrap(e));
                }
            }
        }
        void IDTExtensibility2.OnBeginShutdown(ref Array custom)
        {
            if (addinBeginShutdown != null)
            {
                try
                {
                    addinBeginShutdown(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    DoError(OBDELIXExternalException.Wrap(e));
                }
            }
        }
    #endregion

    #region Public methods

        /// <summary>
        ///   The CVErr method converts an ADXxlCVError value to an Excel error value.
        /// </summary>
        /// <param name="xlError">The error to convert. Use error values instead of regular integers to indicate error conditions, such as when a called function does not return a meaningful result.</param>
        /// <returns>Returns an error value that cannot be confused with other data types, such as a Double variable or a Range object.</returns>
        public object CVErr(ADXxlCVError xlError)
        {
            // The shift puts 32778 in the high 16 bits and the error code in the low 16 bits, so a
            // code of 7 gives 0x800A0007, a negative int. ErrorWrapper makes it marshal to COM as
            // an error variant instead of a number.
            int errorFacility = 32778;
            return new ErrorWrapper(errorFacility << 16 | (int)xlError);
        }

    #endregion
    }
}
