/*
 * Supplies the design-time designer for an add-in module component and exposes two designer verbs.
 * The host configuration verb fills a dialog list with ten host applications. For each host it
 * reads the .exe.config file found next to the path that Globals.IsHostInstalled reports, and
 * shows the current runtime version. After OK, it writes the chosen value back by editing,
 * creating or deleting that file. GetConfiguration and SetConfiguration must get the same id and
 * file name for each host, because the list row carries the chosen version between them. The About
 * verb asks a COM object for a registration status before showing its dialog.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Xml;
using System.IO;
using Extensibility;
using Microsoft.Win32;

namespace ObroVik.MSO
{
    class ExcelAddinModuleDesigner : System.Windows.Forms.Design.ComponentDocumentDesigner
    {
		/// <summary>
		/// Cached verb list. It is built on the first read of Verbs, and every later read returns
		/// the same DesignerVerb instances.
		/// </summary>
		DesignerVerbCollection verbCollection = null;
		public ExcelAddinModuleDesigner()
        {
        }

        #region Overrides
        public override DesignerVerbCollection Verbs
        {
            get
            {
				// Built lazily, so the two handlers are bound only once per designer instance.
				if (verbCollection == null)
				{
                    verbCollection = new DesignerVerbCollection(new DesignerVerb[]{
				          new DesignerVerb("Host configuration", new EventHandler(OnVerbHostConfig)),
						  new DesignerVerb("About", new EventHandler(OnVerbAbout))}
						  );
				}
				return verbCollection;
            }
        }
        
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }
        #endregion

        /// <summary>
        /// Fills the second subitem of a host's list row and returns the same item. A host that is
        /// not installed shows "Not Installed". An installed host starts as "Default" and keeps it
        /// when the config file is missing or unreadable, or has no runtime element with a
        /// non-empty version. Parse errors are swallowed, so a malformed file reads as "Default".
        /// </summary>
        private OBDELIXListViewItem GetConfiguration(OBDELIXListViewItem item, string id, string configName)
        {
            string path = String.Empty;

            if(Globals.IsHostInstalled(id, ref path))
            {
                item.SubItems[1].Text = "Default";

                // The config file sits beside the path from IsHostInstalled. For example,
                // X\host.exe with "host.exe.config" gives X\host.exe.config.
                string cfgFile = Path.Combine(Path.GetDirectoryName(path), configName);

                if(File.Exists(cfgFile))
                {
                    string _ver;
                    XmlTextReader reader = null;

                    try
                    {
                       reader = new XmlTextReader(cfgFile);
                       // A null resolver keeps the reader from fetching external DTDs or entities
                       // that the file refers to.
                       reader.XmlResolver = null;

                       // MoveToContent skips the declaration and leading whitespace to reach the
                       // root element, and Read then steps into its content, so the loop walks the
                       // nodes below the root.
                       reader.MoveToContent();
                       reader.Read();
                       // The first supportedRuntime or requiredRuntime element with a non-empty
                       // version wins. The element name is matched through
                       // Globals.CompareOBDELIXStrings.
                       while(!reader.EOF)
                       {
                            reader.Read();
                            // MoveToContent skips whitespace, comments and processing
                            // instructions, so only content nodes reach the element test.
                            reader.MoveToContent();

                            if(reader.NodeType == XmlNodeType.Element)
                            {
                                if(Globals.CompareOBDELIXStrings(reader.Name, "SUPPORTEDRUNTIME") ||
                                   Globals.CompareOBDELIXStrings(reader.Name, "REQUIREDRUNTIME"))
                                {
                                    _ver = reader["version"];
                                    if(_ver != null && _ver != String.Empty)
                                    {
                                        item.SubItems[1].Text = _ver;
                                        break;
                                    }
                                }
                            }
                       }
                    }
                    catch{}
                    finally
                    {
                        if(reader != null)
                        {
                            // Closing in finally releases the file handle even after a parse
                            // error, so SetConfiguration can later rewrite the same file.
                            reader.Close();
                        }
                    }
                }
            }
            else
            {
                item.SubItems[1].Text = "Not Installed";
            }

            return item;
        }

        /// <summary>
        /// Writes the version shown in the row's second subitem back to the host's config file.
        /// "Default", matched through CompareOBDELIXStrings against "DEFAULT", means dropping any
        /// runtime pin; any other text is stored as the supportedRuntime version. Hosts that are
        /// not installed are left alone. A missing file is created only for a non-default choice.
        /// </summary>
        private void SetConfiguration(OBDELIXListViewItem item, string id, string configName)
        {
            string path = String.Empty;

            if(Globals.IsHostInstalled(id, ref path))
            {
                string version = item.SubItems[1].Text;

                string cfgFile = Path.Combine(Path.GetDirectoryName(path), configName);

                if(File.Exists(cfgFile))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();

                        XmlTextReader reader = null;
                        try
                        {
                            reader = new XmlTextReader(cfgFile);
                            reader.XmlResolver = null;
                            // Load reads the whole file into memory. The inner finally closes the
                            // reader before any write, so the file is no longer held open when
                            // UpdateConfig or CreateNewConfig reopens it.
                            doc.Load(reader);
                        }
                        finally
                        {
                            if(reader != null)
	                        {
                                reader.Close();
	                        }
                        }
                        
                        // Only the first configuration element is edited. A file without one is
                        // handled like a missing file.
                        XmlNodeList perent = doc.GetElementsByTagName("configuration");
                        if(perent.Count > 0)
                        { 
                            XmlNode node = perent[0];

                            XmlElement supportedRuntime;

                            // The XmlNode indexer returns the first child element with exactly
                            // this name, matched case-sensitively.
                            XmlElement startup = node["startup"];
                            if(startup != null)
                            {
                                node = startup;
                                supportedRuntime = node["requiredRuntime"];
                                // requiredRuntime is removed whatever version was chosen. The flag
                                // records whether that changed the document, so a "Default" choice
                                // still gets saved.
                                bool requiredRuntimeRemoved = supportedRuntime != null;
                                if(supportedRuntime != null)
                                {
                                    node.RemoveChild(supportedRuntime);
                                }

                                supportedRuntime = node["supportedRuntime"];
                                if(supportedRuntime != null)
                                {
                                    // Example: choosing 2.0 over <supportedRuntime
                                    // version="v1.1"/> rewrites the attribute to 2.0, while
                                    // choosing Default removes the whole element.
                                    if(! Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                                    {
                                        XmlNode versionAttribute = supportedRuntime.Attributes.GetNamedItem("version");
                                        if(versionAttribute == null)
                                        {
                                            versionAttribute = doc.CreateAttribute("version");
                                            versionAttribute.Value = version;
                                            supportedRuntime.Attributes.Append(versionAttribute as XmlAttribute);
                                        }
                                        else
                                        {
                                            versionAttribute.Value = version;
                                        }
                                    }
                                    else
                                    {
                                        node.RemoveChild(supportedRuntime);
                                    }
                                    UpdateConfig(cfgFile, doc);
                                }
                                else
                                {
                                    // When there is no supportedRuntime and "DEFAULT" is chosen,
                                    // the file is written only if a requiredRuntime was removed.
                                    if(! Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                                    {
                                        XmlNode nodeSupportedRuntime = node.AppendChild(doc.CreateElement("supportedRuntime"));
                                        XmlAttribute attribute = doc.CreateAttribute("version");
                                        attribute.Value = version;
                                        nodeSupportedRuntime.Attributes.Append(attribute);
                                        UpdateConfig(cfgFile, doc);
                                    }
                                    else if(requiredRuntimeRemoved)
                                    {
                                        UpdateConfig(cfgFile, doc);
                                    }
                                }
                            }
                            else
                            {
                                // With no startup element, only a non-default choice adds startup
                                // with a supportedRuntime child; Default leaves the file
                                // untouched.
                                if(! Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                                {
                                    XmlNode nodeStartup = node.AppendChild(doc.CreateElement("startup"));
                                    nodeStartup = nodeStartup.AppendChild(doc.CreateElement("supportedRuntime"));
                                    XmlAttribute attribute = doc.CreateAttribute("version");
                                    attribute.Value = version;
                                    nodeStartup.Attributes.Append(attribute);
                                    UpdateConfig(cfgFile, doc);
                                }
                            }
                        }
                        else
                        {
                            // With no configuration element, a non-default choice replaces the
                            // file with a fresh one from CreateNewConfig.
                            if(! Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                            {
                                CreateNewConfig(cfgFile, version);
                            }
                        }
                    }
                    catch{
                        // Reached mainly when loading or parsing fails, since UpdateConfig and
                        // CreateNewConfig swallow their own errors. Default then deletes the
                        // unreadable file and ignores delete failures; any other version
                        // overwrites it with a new config.
                        if(Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                        {
                            try
                            {
                                File.Delete(cfgFile);
                            }
                            catch{}
                        }
                        else
                        {
                            CreateNewConfig(cfgFile, version);
                        }
                    }
                }
                else
                {
                    // File absent: Default needs nothing, and any other version creates the file.
                    if(! Globals.CompareOBDELIXStrings(version, "DEFAULT"))
                    {
                        CreateNewConfig(cfgFile, version);
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites cfgFile with a minimal configuration/startup/supportedRuntime tree carrying
        /// the given version, indented and UTF-8 encoded. Write errors are ignored, and the writer
        /// is closed in finally.
        /// </summary>
        private void CreateNewConfig(string cfgFile, string version)
        {
            XmlTextWriter writer = null;
            try
            {
                writer = new XmlTextWriter(cfgFile, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();
                writer.WriteStartElement("configuration"); //<configuration>
                writer.WriteStartElement("startup");       //<startup>
                writer.WriteStartElement("supportedRuntime");    //<supportedRuntime>
                writer.WriteAttributeString("version", version); //<supportedRuntime version="">
                writer.WriteEndElement(); // </supportedRuntime>
                writer.WriteEndElement(); // </startup>
                writer.WriteEndElement(); // </configuration>

                writer.Flush();
            }
            catch{}
            finally
            {
                if(writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Serialises the edited document over cfgFile with indentation, replacing the earlier
        /// content. Errors are ignored, and the writer is closed in finally.
        /// </summary>
        private void UpdateConfig(string cfgFile, XmlDocument doc)
        {
            XmlTextWriter writer = null;
            try
            {
                writer = new XmlTextWriter(cfgFile, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                // WriteTo emits the document's own nodes, including any XML declaration it was
                // loaded with.
                doc.WriteTo(writer);

                writer.Flush();
            }
            catch{}
            finally
            {
                if(writer != null)
                {
                    writer.Close();
                }
            }
        }

        private void OnVerbHostConfig(object sender, EventArgs e)
        {
			// The designer host is only checked for presence; the dialog opens only when the
			// designer can supply it.
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			if (host != null) 
            {
                OBDELIXHostConfigForm cForm = null;

                try
                {
                    cForm = new OBDELIXHostConfigForm();

                    // The first column is read-only text; the second is edited through an embedded
                    // combo box, where the user picks a version.
                    OBDELIXListViewColumn col = new OBDELIXListViewColumn("HostName");
                    col.ActivatedEmbeddedType = OBDELIXListViewActivatedEmbeddedTypes.None;
                    col.Text = "Host Name";
                    col.Width = 125;
                    cForm.HostList.Columns.Add(col);

                    col = new OBDELIXListViewColumn("HostConfig");
                    col.ActivatedEmbeddedType = OBDELIXListViewActivatedEmbeddedTypes.ComboBox;
                    col.Text = "Host Config";
                    col.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                    col.Width = 125;
                    cForm.HostList.Columns.Add(col);

                    // Each Add returns the new row, which GetConfiguration fills and hands back.
                    // Keeping these row objects lets the same instances be read after the dialog
                    // closes.
                    OBDELIXListViewItem excelItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Excel"), "{00020813-0000-0000-C000-000000000046}", "excel.exe.config");
                    OBDELIXListViewItem wordItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Word"), "{00020905-0000-0000-C000-000000000046}", "winword.exe.config");
                    OBDELIXListViewItem outlookItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Outlook"), "{00062FFF-0000-0000-C000-000000000046}", "outlook.exe.config");
                    OBDELIXListViewItem pptItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft PowerPoint"), "{91493440-5A91-11CF-8700-00AA0060263B}", "powerpnt.exe.config");
                    OBDELIXListViewItem accessItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Access"), "{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}", "msaccess.exe.config");
                    OBDELIXListViewItem msprojectItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Project"), "{A7107640-94DF-1068-855E-00DD01075445}", "winproj.exe.config");
                    OBDELIXListViewItem ifrontpageItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft FrontPage"), "{3824BCD5-7042-11CE-8E17-0020AF9F9648}", "frontpage.exe.config");
                    OBDELIXListViewItem mapPointItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft MapPoint"), "{15A40120-24D2-4FDB-8155-5F65FCE7017F}", "mappoint.exe.config");
                    OBDELIXListViewItem msvisioItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Visio"), "{00021A98-0000-0000-C000-000000000046}", "visio.exe.config");
                    OBDELIXListViewItem mspubItem = GetConfiguration(cForm.HostList.Items.Add(" Microsoft Publisher"), "{0002123C-0000-0000-C000-000000000046}", "mspub.exe.config");

                    // Changes apply only on OK. Each host is written with the same id and file
                    // name used when reading it.
                    if(cForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        SetConfiguration(excelItem, "{00020813-0000-0000-C000-000000000046}", "excel.exe.config");
                        SetConfiguration(wordItem, "{00020905-0000-0000-C000-000000000046}", "winword.exe.config");
                        SetConfiguration(outlookItem, "{00062FFF-0000-0000-C000-000000000046}", "outlook.exe.config");
                        SetConfiguration(pptItem, "{91493440-5A91-11CF-8700-00AA0060263B}", "powerpnt.exe.config");
                        SetConfiguration(accessItem, "{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}", "msaccess.exe.config");
                        SetConfiguration(msprojectItem, "{A7107640-94DF-1068-855E-00DD01075445}", "winproj.exe.config");
                        SetConfiguration(ifrontpageItem, "{3824BCD5-7042-11CE-8E17-0020AF9F9648}", "frontpage.exe.config");
                        SetConfiguration(mapPointItem, "{15A40120-24D2-4FDB-8155-5F65FCE7017F}", "mappoint.exe.config");
                        SetConfiguration(msvisioItem, "{00021A98-0000-0000-C000-000000000046}", "visio.exe.config");
                        SetConfiguration(mspubItem, "{0002123C-0000-0000-C000-000000000046}", "mspub.exe.config");
                    }
                }
                finally
                {
                    if(cForm != null)
                    {
                        // Disposing in finally frees the form even if reading or writing a host
                        // config throws.
                        cForm.Dispose();
                    }
                }

			}
        }

        /// <summary>
        /// Asks the COM class with the OBDELIXUtils.DTTools ProgID for its IsRegistered result.
        /// The COM object is released right after the call.
        /// </summary>
        private int IsRegistered()
        {
            int result = 0;
			// With false, GetTypeFromProgID returns null instead of throwing for an unregistered
			// ProgID, and the next check turns that into an exception.
			Type obdelixUtilsType = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
			if (obdelixUtilsType == null)
			{
				throw new Exception("Class DTTools is not registered.");
			}

            object aObject = Activator.CreateInstance(obdelixUtilsType);

            // Late-bound call by name with no arguments; the returned object is converted to int.
            result = System.Convert.ToInt32(aObject.GetType().InvokeMember("IsRegistered",
                System.Reflection.BindingFlags.InvokeMethod, null, aObject, null));

            Globals.ReleaseComObject(aObject);
            aObject = null;

            return result;
        }

        private string BuildFullPath(string fullName)
        {
            string _result = string.Empty;

            fullName = fullName.Replace(" ", string.Empty);
            string[] nameParams = fullName.Split(',');

            // GetFullPath resolves the "..", so the base is the parent of the common program files
            // folder joined with assembly\GAC_32.
            _result = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "..\\assembly\\GAC_32"));
            _result = Path.Combine(_result, nameParams[0]);
            _result = Path.Combine(_result, nameParams[1].Split('=')[1] + "__" + nameParams[3].Split('=')[1]);
            _result = Path.Combine(_result, nameParams[0] + ".dll");

            return _result;
        }

        protected void OnVerbAbout(object sender, EventArgs e)
		{
            About aForm = new About();

			if (aForm != null)
			{
                // 0 maps to "Registered" and 1 to "Trial"; any other result sets no Status here.
                // An exception from IsRegistered propagates before the dialog is shown.
                int isRegistered = IsRegistered();

				if (isRegistered == 0)
				{
                    aForm.Status = "Registered";
				}
				else if (isRegistered == 1)
				{
                    aForm.Status = "Trial";
				}

                aForm.ShowDialog();

                aForm.Dispose();
			}
		}

        /// <summary>
        /// Builds the folder of the running runtime version from the InstallRoot value under
        /// HKLM\Software\Microsoft\.NETFramework. Example: InstallRoot X\Framework\ and
        /// Environment.Version 2.0.50727.42 give X\Framework\v2.0.50727, with the revision dropped.
        /// A missing InstallRoot value yields just "v2.0.50727". A missing key or a read failure
        /// returns an empty string.
        /// </summary>
        private string GetFrameworkPath()
        {
            string frameworkPath = string.Empty;

            RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\.NETFramework", false);
                if (key != null)
                {
                    String installRoot = (String)key.GetValue("InstallRoot", "");
                    String version = "v" + Environment.Version.Major.ToString() + "." + Environment.Version.Minor.ToString() + "." + Environment.Version.Build.ToString();

                    frameworkPath = Path.Combine(installRoot, version);
                    key.Close();
                }
            }
            catch
            {
                // The key is closed here as well, because a failure after opening skips the Close
                // in the try block.
                if (key != null)
                {
                    key.Close();
                }
            }

            return frameworkPath;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
