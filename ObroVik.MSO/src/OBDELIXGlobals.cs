using System;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	#region shared
	/// <summary>
	/// Process-wide state and culture-invariant helpers shared by the add-in code. The static
	/// fields are mutable and are not guarded by any lock.
	/// </summary>
	internal class Globals
	{
		// default Culture info for Add-in Express application
		public static CultureInfo OBDELIXCultureInfo = CultureInfo.InvariantCulture;

		// true if helper uninstall is canceled or failed
		public static bool AddinInstallationCanceled = false;

		// Add-in AppDomain proxy
		public static MarshalByRefObject CurrentProxy = null;

		// names of the collection editor form's controls, built on first use
		public static Hashtable ControlNames = null;

		public Globals() { }

		// internal string comparer 
		public static bool CompareOBDELIXStrings(string str1, string str2)
		{
			if (string.Compare(str1, str2, true, OBDELIXCultureInfo) == 0)
			{
				return true;
			}
			return false;
		}

		// internal string comparer 
		public static int IndexOfOBDELIXString(string source, string str)
		{
			// Case-insensitive and culture-invariant search. Returns -1 when str does not occur in
			// source.
			return OBDELIXCultureInfo.CompareInfo.IndexOf(source, str, CompareOptions.IgnoreCase);
		}

		// internal string converter 
		public static string ToUpperOBDELIXString(string source)
		{
			// Invariant casing keeps results the same on every machine, unlike the current
			// culture, where an "i" can map to a different capital. source must not be null.
			return source.ToUpper(OBDELIXCultureInfo);
		}

		// internal character converter 
		public static char ToUpperOBDELIXChar(char ch)
		{
			return Char.ToUpper(ch, OBDELIXCultureInfo);
		}

		// internal string converter 
		public static string ToLowerOBDELIXString(string source)
		{
			return source.ToLower(OBDELIXCultureInfo);
		}

		// internal character converter 
		public static char ToLowerOBDELIXChar(char ch)
		{
			return Char.ToLower(ch, OBDELIXCultureInfo);
		}

		/// <summary>
		/// Failures from releasing are swallowed, for example when obj is not a COM object, so
		/// cleanup paths never throw. Only one reference count is dropped per call.
		/// </summary>
		public static void ReleaseComObject(object obj)
		{
			try
			{
				Marshal.ReleaseComObject(obj);
			}
			catch { }
		}

		/// <summary>
		/// Returns the position of the enum member among the public static fields of its type,
		/// which is the member's declaration order. The Consts arrays indexed with it must list
		/// hosts in that same order, or the wrong ProgID or name is used. A value that matches no
		/// named member yields -1, and indexing an array with it throws. The member is found by
		/// Enum.GetName: Mono formats a flags value as "ohaNone, ohaOutlook" because two members
		/// are 0.
		/// </summary>
		public static int IndexOfApp(OBDELIXOfficeHostApp host)
		{
			return System.Array.IndexOf(host.GetType().GetFields(BindingFlags.Static | BindingFlags.Public),
				host.GetType().GetField(Enum.GetName(host.GetType(), host) ?? string.Empty, BindingFlags.Static | BindingFlags.Public));
		}

		/// <summary>
		/// Reports a host as installed when its ProgID, or failing that the ProgID suffixed with
		/// the highest numeric subkey under the current user's Office key, resolves to a registered
		/// COM type. Nothing is started; only the class registration is looked up.
		/// </summary>
		public static bool IsHostAppInstalled(OBDELIXOfficeHostApp host)
		{
			Type t = GetTypeFromProgID(Consts.obdelixOfficeProgIDs[IndexOfApp(host)], false);
			if (t == null)
			{
				// Registry access can throw when rights are missing; any failure here simply
				// leaves the host reported as not installed.
				try
				{
					using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", false))
					{
						if (rk != null)
						{
							double maxVersion = 0;
							double currentVersion = 0;
							string[] versions = rk.GetSubKeyNames();
							for (int i = 0; i < versions.Length; i++)
							{
								currentVersion = 0;
								// Subkeys that are not numbers (for example "Common") throw here
								// and are left at zero, so they can never win the maximum.
								try { currentVersion = Convert.ToDouble(versions[i], CultureInfo.InvariantCulture.NumberFormat); }
								catch {}
								if (currentVersion > maxVersion)
								{
									maxVersion = currentVersion;
								}
							}
							// A zero maximum means no numeric version subkey was found, so no
							// versioned ProgID is tried and the host counts as missing.
							if (maxVersion != 0)
							{
								// The double is formatted with the current culture, so a decimal
								// comma is turned back into a dot. For example 12.0 prints as
								// "12", giving "Excel.Application.12".
								t = GetTypeFromProgID(Consts.obdelixOfficeProgIDs[IndexOfApp(host)] + "." + maxVersion.ToString().Replace(",", "."), false);
							}
						}
					}
				}
				catch { }
			}
			return ! (t == null);
		}

		/// <summary>
		/// The COM type registered for a ProgID, or null. Where the runtime cannot look ProgIDs up
		/// (Mono), the class id is read from the registration, HKEY_CLASSES_ROOT\{ProgID}\CLSID.
		/// </summary>
		private static Type GetTypeFromProgID(string progID, bool throwOnError)
		{
			try
			{
				return Type.GetTypeFromProgID(progID, throwOnError);
			}
			catch (NotImplementedException)
			{
				using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(progID + "\\CLSID", false))
				{
					string clsid = rk != null ? rk.GetValue("") as string : null;
					return clsid != null ? Type.GetTypeFromCLSID(new Guid(clsid), throwOnError) : null;
				}
			}
		}

		/// <summary>
		/// Looks the host's class id ("{...}") up under HKEY_CLASSES_ROOT\CLSID and, when its
		/// LocalServer32 entry names an executable that exists, returns true with that file's full
		/// path, for example the path of excel.exe. Quotes and switches such as /automation are
		/// dropped.
		/// </summary>
		public static bool IsHostInstalled(string id, ref string path)
		{
			try
			{
				using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + id + "\\LocalServer32", false))
				{
					if (rk != null)
					{
						string server = Convert.ToString(rk.GetValue("", string.Empty)).Trim();
						if (server.StartsWith("\""))
						{
							int quote = server.IndexOf('"', 1);
							server = (quote > 0) ? server.Substring(1, quote - 1) : server.Substring(1);
						}
						else
						{
							int exe = IndexOfOBDELIXString(server, ".exe");
							if (exe >= 0)
								server = server.Substring(0, exe + 4);
						}
						if (server != string.Empty && File.Exists(server))
						{
							path = server;
							return true;
						}
					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Lists the framework folder names (for example "v4.0.30319") under InstallRoot that
		/// contain CONFIG\machine.config. The result is empty when the key, the value or the
		/// folders are absent.
		/// </summary>
		public static ArrayList GetFrameworkVersions()
		{
			ArrayList res = new ArrayList();
			try
			{
				using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NETFramework", false))
				{
					if (rk != null)
					{
						string installRoot = (string) rk.GetValue("InstallRoot", string.Empty);
						if (installRoot != string.Empty)
						{
							// The "v?.*" pattern matches only a single digit before the dot, so a
							// folder whose major version has two digits is not listed.
							string [] framework4Folders = Directory.GetDirectories(installRoot, "v?.*");
							for (int i = 0; i < framework4Folders.Length; i++)
							{
								if (File.Exists(Path.Combine(framework4Folders[i], "CONFIG\\machine.config")))
								{
									res.Add(Path.GetFileName(framework4Folders[i]));
								}
							}
						}
					}
				}
			}
				// We should catch all exceptions due to no access rights, etc.
			catch { }

			return res;
		}
	}
	#endregion

	#region Consts

	/// <summary>
	/// Constant tables used when registering add-ins and hooking host events. The arrays
	/// obdelixOfficeAppNames, obdelixOfficeAppKeys and obdelixOfficeProgIDs are parallel: the same index refers
	/// to the same host.
	/// </summary>
	internal class Consts
	{
		public const int WM_USER = 0x0400;
		/// <summary>
		/// A private window message id placed above WM_USER, so it cannot clash with system message
		/// numbers.
		/// </summary>
		public const int WM_ACCESSTICK         = WM_USER+100;

		// the AddIn registry key 
		// first parameter - Office major version
		// second parameter - AddIn Progid
		public const string obdelixAddInRegKey = "Software\\Microsoft\\Office\\{0}\\AddIns\\{1}";

		// the MapPoint/ Visio registry key 
		// first parameter - Application 
		// second parameter - AddIn Progid
		public const string obdelixMapPointAndVisioRegKey = "Software\\Microsoft\\{0}\\AddIns\\{1}";

        // the Excel AutoOpen Add-in registry key 
        public const string obdelixExcelAutomationAddInRegKey = "Software\\Microsoft\\Office\\{0}.0\\Excel\\Options";

        // the Word AutoOpen Add-in registry key 
		public const string obdelixWordAutomationAddInRegKey = "Software\\Microsoft\\Office\\{0}.0\\Word\\Options";

		/// <summary>
		/// Error codes run upward from this base; each code is paired with the message constant
		/// that follows it.
		/// </summary>
		public const int obdelixECode = 31100;
		public const int obdelixECodeCantRegisterAddIn1 = 31101;
		public const string obdelixErrorCantRegisterAddIn1 = "Add-in registration is failed. You should define SupportedApp property."; 
		public const int obdelixECodeCantRegisterAddIn2 = 31102;
		public const string obdelixErrorCantRegisterAddIn2 = "Add-in registration is failed. You should define AddInName property."; 
		public const int obdelixECodeCantAddCmdbar = 31103;
		public const string obdelixErrorCantAddCmdbar = "Can't add a Command Bar. You should set CommandBarName property.";
		public const int obdelixECodeIllegalCharacter = 31104;
		public const string obdelixErrorIllegalCharacter = "Illegal character in the {0} commandbar name."; 
		public const int obdelixECodeCantUnregisterControls = 31105;
		public const string obdelixErrorCantUnregisterControls = "Can't unregister add-in controls."; 
		public const int obdelixECodeDoesntSupport = 31110;
		public const string obdelixErrorDoesntSupport = "Can't add a control to MS MapPoint.";
		public const int obdelixECodeMapPointOnly = 31111;
		public const string obdelixErrorMapPointOnly = "Only MS MapPoint supports the feature.";
		public const string obdelixControlTypeErrorDoesntSupport = "Can't create a control. The {0} type control does not supported.";

        internal static readonly System.Guid OBDELIXExtensionsID = new Guid("36A65E9A-F845-4265-89BE-C025D34C0FB8");
		
		/// <summary>
		/// Indexed by start mode, so the order of these names must match the order of the start
		/// modes they describe.
		/// </summary>
		public static readonly string [] obdelixStartModeNames = new string [] {"Startup", "Automation", "COMAddInsMgr (Startup)"};

		public static readonly string [] obdelixOfficeAppNames = new string [] {"Excel", "Outlook", "Word", "PowerPoint", "Access", "Project", "FrontPage", "MapPoint", "Visio", "Publisher"};
		
		public static readonly string [] obdelixOfficeAppKeys = new string [] 
			{
				"{00020813-0000-0000-C000-000000000046}",
				"{00062FFF-0000-0000-C000-000000000046}",
				"{00020905-0000-0000-C000-000000000046}",
				"{91493440-5A91-11CF-8700-00AA0060263B}",
				"{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}",
				"{A7107640-94DF-1068-855E-00DD01075445}",
                "{3824BCD5-7042-11CE-8E17-0020AF9F9648}",
                "{15A40120-24D2-4FDB-8155-5F65FCE7017F}",
                "{00021A98-0000-0000-C000-000000000046}",
                "{0002123C-0000-0000-C000-000000000046}"
            };

		public static readonly string [] obdelixOfficeProgIDs = new string [] 
			{
				"Excel.Application",
				"Outlook.Application",
				"Word.Application",
				"PowerPoint.Application",
				"Access.Application",
				"MSProject.Application",
				"FP.Explorer.1",
				"MapPoint.Application",
				"Visio.Application",
				"Publisher.Application"
            };

		public const string WordAppEventsID2     = "000209fe-0000-0000-c000-000000000046";
		public const string WordAppEventsID3     = "00020A00-0000-0000-C000-000000000046";
		public const string WordAppEventsID4     = "00020A01-0000-0000-C000-000000000046";

		public const string ExcelAppEventsID     = "00024413-0000-0000-C000-000000000046";

		public const string ProjectAppEventsID   = "7B7597D0-0C9F-11D0-8C43-00A0C904DCD4";
		public const string PowerPointAppEventsID= "914934C2-5A91-11CF-8700-00AA0060263B";
		public const string VisioAppEventsID     = "000D0B00-0000-0000-C000-000000000046";
		public const string PublisherAppEventsID = "00021240-0000-0000-C000-000000000046";
		public const string MapPointAppEventsID  = "91848759-5033-4956-8E9C-B840F11C6045";
		public const string FrontPageAppEventsID = "F5D15700-E9D8-11D1-B0DF-00C04FA30A8B";
		public const string OBDELIXLibraryID         = "00000000-0000-0000-0000-000000000000"; // Guid of managed library inside add-in

		public const string OutlookAppEventsID   = "0006304E-0000-0000-C000-000000000046";	// Guid of the Outlook application events interface
		public const string OutlookAppEventsID_10 = "0006300E-0000-0000-C000-000000000046";
		public const string OutlookAppEventsID_11 = "0006302C-0000-0000-C000-000000000046";
		public const string ExplorersEventsID     = "00063078-0000-0000-C000-000000000046";	// Guid of the Explorers collection class
		public const string InspectorsEventsID    = "00063079-0000-0000-C000-000000000046";	// Guid of the Inspectors collection class
		public const string NameSpaceEventsID     = "0006308C-0000-0000-C000-000000000046";	// Guid of the Namespace events interface
		public const string ExplorerEventsID      = "0006304F-0000-0000-C000-000000000046";	// Guid of the Explorer events interface
		public const string ExplorerEventsID_10   = "0006300F-0000-0000-C000-000000000046";	// Guid of the Explorer events interface _10
		public const string InspectorEventsID     = "0006307D-0000-0000-C000-000000000046";	// Guid of the Inspector events interface
		public const string InspectorEventsID_10  = "0006302A-0000-0000-C000-000000000046";	// Guid of the Inspector events interface _10
		public const string PropertyPageID        = "0006307E-0000-0000-C000-000000000046";	// Guid of the ItemProperties page
		public const string CreateITypeLibID      = "00020406-0000-0000-C000-000000000046";	// Guid of the stdole.CreateITypeLib
		public const string AssemblyCacheID       = "E707DCDE-D1CD-11D2-BAB9-00C04F8ECEAE";	// Guid of the CLSID_AssemblyCache
		public const string AssemblyNameID        = "CD193BC0-B4BC-11d2-9833-00C04FC31D2E";	// Guid of the CLSID_AssemblyName
		public const string InstallReferenceItemID= "582DAC66-E678-449F-ABA6-6FAAEC8A9394";	// Guid of the IDefInstallReferenceItem interface
		public const string InstallReferenceEnumID= "56B1A988-7C0C-4AA2-8639-C3EB5A90226F";	// Guid of the IDefInstallReferenceEnum interface
		public const string CommandBarsEventsID   = "000C0352-0000-0000-C000-000000000046";	// Guid of the _CommandBarsEvents interface
		public const string FolderItemsEventsID   = "00063077-0000-0000-C000-000000000046";	// Guid of the FolderItemsEvents interface
		public const string FolderID              = "00063006-0000-0000-C000-000000000046";	// Guid of the MAPIFolder class
		public const string FoldersEventsID       = "00063076-0000-0000-C000-000000000046";	// Guid of the FoldersEvents interface
		public const string OutlookItemEventsID   = "0006303A-0000-0000-C000-000000000046";	// Guid of the OutlookItemEvents interface
		public const string OutlookItemEventsID_10= "0006302B-0000-0000-C000-000000000046";	// Guid of the OutlookItemEvents interface _10
		public const string ExcelWorksheetEventsID= "00024411-0000-0000-C000-000000000046";	// Guid of the WorksheetEvents interface
		public const string ExcelChartEventsID    = "0002440F-0000-0000-C000-000000000046";	// Guid of the ChartEvents interface
		public const string ExcelWorksheetID      = "000208D8-0000-0000-C000-000000000046";	// Guid of the Worksheet class
		public const string ExcelChartID          = "000208D6-0000-0000-C000-000000000046";	// Guid of the Chart class
		public const string MSFCommandButtonEventsID=  "7B020EC1-AF6C-11CE-9F46-00AA00574A4F";	//DIID_CommandButtonEvents from FM20.DLL
		public const string MSFCheckBoxEventsID=       "8BD21D42-EC42-11CE-9E0D-00AA006002F3";	//DIID_CheckBoxEvents from FM20.DLL
		public const string MSFTextBoxEventsID=        "8BD21D12-EC42-11CE-9E0D-00AA006002F3";	//DIID_TextBoxEvents from FM20.DLL
		public const string MSFOptionButtonEventsID=   "8BD21D52-EC42-11CE-9E0D-00AA006002F3";	//DIID_OptionButtonEvents from FM20.DLL
		public const string MSFListBoxEventsID=        "8BD21D22-EC42-11CE-9E0D-00AA006002F3";	//DIID_ListBoxEvents from FM20.DLL
		public const string MSFLabelControlEventsID=   "978C9E22-D4B0-11CE-BF2D-00AA003F40D0";	//DIID_LabelControlEvents from FM20.DLL
		public const string MSFImageEventsID=          "4C5992A5-6926-101B-9992-00000B65C6F9";	//DIID_ImageEvents from FM20.DLL
		public const string MSFToggleButtonEventsID=   "8BD21D62-EC42-11CE-9E0D-00AA006002F3";	//DIID_ToggleButtonEvents from FM20.DLL
		public const string MSFComboBoxEventsID=       "8BD21D32-EC42-11CE-9E0D-00AA006002F3";	//DIID_ComboBoxEvents from FM20.DLL
		public const string MSFScrollBarEventsID=      "7B020EC2-AF6C-11CE-9F46-00AA00574A4F";	//DIID_ScrollBarEvents from FM20.DLL
		public const string MSFSpinButtonEventsID=     "79176FB2-B7F2-11CE-97EF-00AA006D2776";	//DIID_SpinButtonEvents from FM20.DLL
		public const string ProjectAppEventsID2		   = "5066D7C4-1ED7-48C4-ACE7-299E109D368C";	// Guid of the Project application events interface
		public const string RemindersEventsID     = "000630B2-0000-0000-C000-000000000046";	// Guid of the Reminders interface
		
		public const string OlInspectorID         = "00063005-0000-0000-C000-000000000046";	// Guid of the Outlook.Inspector class
		public const string OlExplorerID          = "00063003-0000-0000-C000-000000000046";	// Guid of the Outlook.Explorer class

		public const string ExcelID        = "{00020813-0000-0000-C000-000000000046}";
		public const string WordID         = "{00020905-0000-0000-C000-000000000046}";
		public const string OutlookID      = "{00062FFF-0000-0000-C000-000000000046}";
		public const string PowerPointID   = "{91493440-5A91-11CF-8700-00AA0060263B}";
		public const string AccessID       = "{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}";
		public const string ProjectID      = "{A7107640-94DF-1068-855E-00DD01075445}";
		public const string FrontPageID    = "{3824BCD5-7042-11CE-8E17-0020AF9F9648}";
		public const string MapPointID     = "{15A40120-24D2-4FDB-8155-5F65FCE7017F}";
		public const string VisioID        = "{00021A98-0000-0000-C000-000000000046}";
		public const string PublisherID    = "{0002123C-0000-0000-C000-000000000046}";

		/// <summary>
		/// Version prefixes including the trailing dot, so that a check for "1" cannot also match
		/// "10." or "11.".
		/// </summary>
		public const string MSOV9			= "9.";
		public const string MSOV10			= "10.";
		public const string MSOV11			= "11.";

        public const string obdelixOutlookApplicationEventsClassName = "Microsoft Outlook Events";
		public const string obdelixWordApplicationEventsClassName = "Microsoft Word Events";
		public const string obdelixExcelApplicationEventsClassName = "Microsoft Excel Events";
		public const string obdelixProjectApplicationEventsClassName = "Microsoft Project Events";
		public const string obdelixPowerPointApplicationEventsClassName = "Microsoft PowerPoint Events";
		public const string obdelixVisioApplicationEventsClassName = "Microsoft Visio Events";
		public const string obdelixMapPointApplicationEventsClassName = "Microsoft MapPoint Events";
		public const string obdelixPublisherApplicationEventsClassName = "Microsoft Publisher Events";
		public const string obdelixFrontPageApplicationEventsClassName = "Microsoft FrontPage Events";
		public const string obdelixAccessApplicationEventsClassName = "Microsoft Access Events";
	}
	#endregion
}
