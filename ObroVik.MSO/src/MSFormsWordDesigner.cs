/*
 * Gives Word document modules a designer that talks to Word through late-bound COM calls, so it
 * can list the document's ActiveX controls and custom document properties and check edits made in
 * the property grid to Document, PropertyId and PropertyValue. Each scan or check takes the same
 * path: it attaches to a running Word or starts one, finds the target document among the open ones
 * with FindDocument or opens it by the full path in ItemFullName, reads what it needs, then closes
 * only a document it opened and quits only a Word it started. Each COM object fetched on the way
 * is handed to Globals.ReleaseComObject in a finally block. The checks also depend on base
 * designer state: they test changingHandled first, then call GetDTE and read DTEObj, then call
 * GetFullItemName and read ItemFullName, and only after that do they touch Word.
 */
namespace ObroVik.MSO
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Windows.Forms;
    using System.Reflection;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;

    /// <summary>
    /// Word-specific designer for OBDELIXWordDocumentModule; the base MSFormsDesigner provides the
    /// shared scan entry points and the ItemFullName, DTEObj and changingHandled members used
    /// below.
    /// </summary>
    internal class MSFormsWordDesigner : MSFormsDesigner
    {
        /// <summary>
        /// The designed component cast to OBDELIXWordDocumentModule. It stays null when Initialize
        /// is given any other type, and the scan and check methods read the module's document name
        /// and property values through it.
        /// </summary>
        private OBDELIXWordDocumentModule instance = null;
        /// <summary>
        /// Cached verb list; it stays null until Verbs is first read.
        /// </summary>
        private DesignerVerbCollection verbCollection = null;

        public MSFormsWordDesigner()
        {
        }
        
        public override DesignerVerbCollection Verbs
        {
            get
            {
                if (verbCollection == null)
                {
                    // The list is built once and reused, so the host gets the same four verbs,
                    // bound to the same handlers, on every read.
                    verbCollection = new DesignerVerbCollection(new DesignerVerb[] {new DesignerVerb("Add MSForms Control", new EventHandler(this.OnVerbAddMSFormsControl)),
                                                                                    new DesignerVerb("Add CommandBar", new EventHandler(this.OnVerbAddCommandBar)),
                                                                                    new DesignerVerb("Add Built-in Control", new EventHandler(this.OnVerbAddBuiltInControl)),
                                                                                    new DesignerVerb("About", new EventHandler(this.OnVerbAbout))});                
                }

                return verbCollection;
            }
        }

        public override void Initialize(IComponent component)
        {
            // The field is assigned before base.Initialize runs, so it is already set by the time
            // anything in the base initialization could read it.
            instance = component as OBDELIXWordDocumentModule;
            base.Initialize(component);
        }

        /// <summary>
        /// Walks a Word Documents collection and returns the first document whose FullName matches
        /// docFullName under Globals.CompareOBDELIXStrings, or null. The caller owns the returned
        /// object and must release it. A document that throws while being read is skipped, and the
        /// search moves on to the next one.
        /// </summary>
        internal override object FindDocument(object collection, string docFullName)
        {
            int documentsCount = 0;
            object document = null;
            bool documentFinded = false;
            string curDocFullName = String.Empty;

            documentsCount = Convert.ToInt32(collection.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, collection, null));
            
            // Word collections are 1-based, so the index runs from 1 to Count inclusive.
            for (int i = 1; i <= documentsCount; i++)
            {
                // Reset on each pass so that, if Item throws, the finally block does not release
                // the previous document a second time.
                document = null;
                try
                {
                    document = collection.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, collection, new object[] {i});

                    curDocFullName = Convert.ToString(document.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, document, null));

                    if (Globals.CompareOBDELIXStrings(curDocFullName, docFullName))
                    {
                        // The flag is set before returning because the finally block below still
                        // runs on return, and it must leave the matched document alive for the
                        // caller.
                        documentFinded = true;
                        return document;
                    }
                }
                catch
                {
                }
                finally
                {
                    // Every document that did not match is released here, including one whose
                    // FullName read threw.
                    if (document != null && !documentFinded)
                    {
                        Globals.ReleaseComObject(document);
                    }
                }
            }

            // Reached when Count is zero or when no FullName matched.
            return null;
        }

        #region Scan MSForms Controls

        /// <summary>
        /// Fills listBox with the Name of each inline OLE control in the module's document whose
        /// ProgID matches the version-independent ProgID of control. It returns at once, leaving
        /// the list untouched, when the module has no document name. It throws when the path cannot
        /// be resolved, when Word is not installed, or when the document can neither be found nor
        /// opened.
        /// </summary>
        public override void ScanMSFormsControls(ListBox listBox, ADXMSFormsControl control)
        {
            if (instance.GetDocumentName() == String.Empty) return;

            base.ScanMSFormsControls( listBox, control);

            // The base scan runs first; if ItemFullName is still empty afterwards, there is no
            // path to open in Word.
            if (this.ItemFullName == String.Empty)
            {
                throw new ApplicationException("Error: The '" + instance.GetDocumentName() + "' document is not found.");
            }

            if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaWord))
            {
                throw new ApplicationException("Error: Microsoft Word application is not installed.");
            }

            int i = 0,
                count = 0;
            string bstrClass = String.Empty,
                   name = String.Empty;
            // Stays true unless a running Word is found, and the outer finally quits Word only
            // while it is true.
            bool bOurFlag = true; 
            // Set only when this method opened the document itself, so a document the user already
            // has open is never closed.
            bool bDocOpened = false; 
            object objApp = null;
            object doc = null;
            object item = null;
            object docs = null;
            object shapes = null;
            object shape = null;
            object oleFormat = null;

            // The Word ProgID is taken from the shared ProgID table at the index
            // Globals.IndexOfApp gives for Word.
            string strApp = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaWord)];

            try
            {
                //Try to get running application
                try
                {
                    // GetActiveObject throws when no Word instance is registered as running; the
                    // empty catch turns that into the start-a-new-instance path below.
                    objApp = Marshal.GetActiveObject(strApp);
                }
                catch{}

                if (objApp != null)//Word running
                    bOurFlag = false;
                else//Have to run Word
                {
                    //Get CLSID for Word.
                    Type excelType = Type.GetTypeFromProgID(strApp, false);
                    //Start Word and get Application object.
                    objApp = Activator.CreateInstance(excelType);

                }//else

                try
                {
                    docs = objApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objApp, null);
                    //Find our document                
                    doc = this.FindDocument(docs, ItemFullName);

                    if (doc == null)
                    {
                        bDocOpened = true;
                        doc = docs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, docs, new object[] {ItemFullName});
                    }

                }
                catch {}

                // Any failure while getting Documents, searching or opening is swallowed above and
                // ends up here as a null doc; the message uses instance.Document.
                if (doc == null)
                {
                    throw new ApplicationException("Error: The '" + instance.Document + "' document is not found.");
                }

                count = 0;
                // BeginUpdate is paired with EndUpdate in the outer finally, which runs even when
                // the loop throws.
                listBox.BeginUpdate();

                // Only InlineShapes are walked, so only controls placed inline with the text can
                // be listed.
                shapes = doc.GetType().InvokeMember("InlineShapes", BindingFlags.GetProperty, null, doc, null);
                count = Convert.ToInt32(shapes.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, shapes, null));

                for(i = 1; i <= count; i++)
                {
                    try
                    {
                        // These are reset on each pass so the finally block of this iteration
                        // never releases objects left over from the previous one.
                        shape = null;
                        oleFormat = null;
                        bstrClass = String.Empty;

                        // A shape whose OLEFormat or ProgID cannot be read throws here. The
                        // exception is swallowed, bstrClass stays empty, and the continue below
                        // skips the shape; its finally block still releases whatever was fetched.
                        try
                        {
                            shape = shapes.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, shapes, new object[] {i});
                            oleFormat = shape.GetType().InvokeMember("OLEFormat", BindingFlags.GetProperty, null, shape, null);
                            bstrClass = Convert.ToString(oleFormat.GetType().InvokeMember("ProgID", BindingFlags.GetProperty, null, oleFormat, null));
                        }
                        catch {}

                        if (bstrClass == null || bstrClass == String.Empty) continue;

                        // A result other than -1 from Globals.IndexOfOBDELIXString counts as a
                        // match between the shape's ProgID and the control's version-independent
                        // ProgID.
                        if (Globals.IndexOfOBDELIXString(bstrClass, control.GetVersionIndependentProgID()) != -1)
                        {
                            item = null;

                            try
                            {
                                // Object returns the control itself, and its Name is what gets
                                // listed. This try has no catch, so a failure here ends the whole
                                // scan once the finally blocks have run.
                                item = oleFormat.GetType().InvokeMember("Object", BindingFlags.GetProperty, null, oleFormat, null);
                                name = Convert.ToString(item.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, item, null));
                                listBox.Items.Add(name);
                            }
                            finally
                            {
                                if (item != null)
                                {
                                    Globals.ReleaseComObject(item);
                                }
                            }
                        }                        

                    }
                    finally
                    {
                        // The OLE format object and the shape are released on every pass, whether
                        // the shape matched, was skipped or failed.
                        if (oleFormat != null)
                        {
                            Globals.ReleaseComObject(oleFormat);
                        }

                        if (shape != null)
                        {
                            Globals.ReleaseComObject(shape);
                        }
                    }                    
                }//for
            }
            finally
            {
                // Cleanup runs from the innermost object outward: the shapes collection, then the
                // document, then the Documents collection, then the application.
                listBox.EndUpdate();

                if (shapes != null)
                {
                    Globals.ReleaseComObject(shapes);
                }

                if (doc != null)
                {
                    if (bDocOpened)
                    {
                        // Close gets Type.Missing for each of its three optional parameters, so
                        // Word's defaults apply.
                        doc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, doc, new object[] {Type.Missing, Type.Missing, Type.Missing});
                    }
                    Globals.ReleaseComObject(doc);
                }
                if (docs != null)
                {
                    Globals.ReleaseComObject(docs);
                }

                if (objApp != null)
                {
                    if (bOurFlag)//We ran Word -> Close the Word
                    {
                        // false is passed as the SaveChanges argument of Quit.
                        objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objApp, new object[] {false});
                    }
                    Globals.ReleaseComObject(objApp);
                }
            }
        }
        #endregion

        #region Scan Document Properties

        /// <summary>
        /// Lists the custom document properties of the resolved document in listBox and appends
        /// each value to values in the same step, so listBox item k and values[k] describe the same
        /// property. Properties with an empty name are left out of both. Any COM failure after Word
        /// is reached is swallowed by the catch below, leaving whatever was added up to that point.
        /// </summary>
        public override void ScanProperties(ListBox listBox, string documentName, ArrayList values)
        {
            // An empty name returns at once, before the base scan, the path lookup or any contact
            // with Word.
            if (documentName == String.Empty) return;

            base.ScanProperties(listBox, documentName, values);

            // An empty ItemFullName after the base scan means the document's path could not be
            // resolved.
            if (this.ItemFullName == String.Empty)
            {
                throw new ApplicationException("Error: The '" + documentName + "' document is not found.");
            }
            
            if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaWord))
            {
                throw new ApplicationException("Error: Microsoft Word application is not installed.");
            }

            int i = 0,
                count = 0;
            string propName = String.Empty;
            object propValue = null;
            // The same ownership flags as in ScanMSFormsControls decide whether the finally block
            // closes the document and quits Word.
            bool bOurFlag= true; 
            bool bDocOpened = false; 
            object objApp = null;
            object doc = null;
            object item = null;
            object docs = null;
            object docItems = null;

            string strApp = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaWord)];

            try
            {
                //Try to get running application
                try
                {
                    objApp = Marshal.GetActiveObject(strApp);
                }
                catch{}

                if (objApp != null)//Word running
                    bOurFlag = false;
                else//Have to run Word
                {
                    //Get CLSID for Word.
                    Type excelType = Type.GetTypeFromProgID(strApp);
                    //Start Word and get Application object.
                    objApp = Activator.CreateInstance(excelType);

                }//else

                count = 0;
                try
                {
                    docs = objApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objApp, null);
                    //Find our document                
                    doc = this.FindDocument(docs, ItemFullName);
                
                    if (doc == null)
                    {
                        bDocOpened = true; //Document isn't opened yet
                        doc = docs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, docs, new object[] {ItemFullName});
                    }

                    // Only CustomDocumentProperties are read; built-in document properties are not
                    // listed.
                    docItems = doc.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.GetProperty, null, doc, null);
                    count = Convert.ToInt32(docItems.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, docItems, null));

                    // BeginUpdate is reached only once the document and its properties are
                    // available, while EndUpdate in the finally block runs on every path.
                    listBox.BeginUpdate();
                    for(i = 1; i <= count; i++)
                    {
                        propValue = null;
                        item = null;
                        propName = String.Empty;
                        try
                        {
                            // Each property is fetched by its 1-based position through the Item
                            // property.
                            item = docItems.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, docItems, new object[] {i});
                            propName = Convert.ToString(item.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, item, null));
                            propValue = item.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, item, null);
                            
                            // Name and value are added together, or neither is added, which keeps
                            // listBox and values aligned by index.
                            if (propName != String.Empty && propName != null)
                            {
                                listBox.Items.Add(propName);
                                values.Add(propValue);
                            }
                        }
                        finally
                        {
                            // Each property object is released after its pass, even when reading
                            // Name or Value threw.
                            if (item != null)
                            {
                                Globals.ReleaseComObject(item);
                            }
                        }                        
                    }            	
                }
                catch {}
            }
            finally
            {
                // Cleanup releases the properties collection, then the document, which is closed
                // first only when this method opened it, then Documents, then the application.
                listBox.EndUpdate();

                if (docItems != null)
                {
                    Globals.ReleaseComObject(docItems);
                }

                if (doc != null)
                {
                    if (bDocOpened)
                    {
                        doc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, doc, new object[] {Type.Missing, Type.Missing, Type.Missing});
                    }
                    Globals.ReleaseComObject(doc);
                }
                if (docs != null)
                {
                    Globals.ReleaseComObject(docs);
                }
                    
                if (objApp != null)
                {
                    if (bOurFlag)//We ran Word -> Close the Word
                    {
                        // Quit is called without arguments here, so Word's defaults apply.
                        objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objApp, null);
                    }
                    Globals.ReleaseComObject(objApp);
                }
            }
        }
        #endregion

        #region Some Handlers

        /// <summary>
        /// Checks a pending edit of Document, PropertyId or PropertyValue on a
        /// OBDELIXWordDocumentModule before it is applied, and throws an ApplicationException back
        /// to whoever raised the changing event when the new value does not fit the document. The
        /// new value is not taken from e; it is read from the NewValue of the property's editor or
        /// converter. Each branch clears those NewValue fields in a finally block so they cannot
        /// carry over into the next change.
        /// </summary>
        protected override void ComponentPropertyChanging(object sender, ComponentChangingEventArgs e)
        {
            base.ComponentPropertyChanging(sender, e);
            // Only one check runs while changingHandled is set; it is set at once, before any
            // check, so the checks below do not run again for this designer while it stays set.
            if (!changingHandled && null != e.Member && e.Component is OBDELIXWordDocumentModule)
            {
                changingHandled = true;
                if (Globals.CompareOBDELIXStrings(e.Member.Name, "Document"))
                {
                    bool isFine = true;
                    OBDELIXWordDocumentNameEditor docEditor = null;
                    OBDELIXForCheckingPurposesConverter docConverter = null;

                    try
                    {
                        // Both the editor and the converter are looked up on the Document property
                        // itself; either may be null when the property uses other types.
                        docEditor = (TypeDescriptor.GetProperties(e.Component)[e.Member.Name]).GetEditor(typeof(UITypeEditor)) as OBDELIXWordDocumentNameEditor;
                        docConverter = (TypeDescriptor.GetProperties(e.Component)[e.Member.Name]).Converter as OBDELIXForCheckingPurposesConverter;
                        string docFullName = String.Empty;

                        if (docEditor != null && docEditor.NewValue != String.Empty)
                        {
                            // When the editor holds the new value, the document was picked through
                            // the editor, and isFine takes the inverse of docEditor.Created.
                            // Returning still runs the finally block, so PropertyId and
                            // PropertyValue are cleared only when the editor did not create the
                            // document.
                            isFine = !docEditor.Created;
                            return; //Will be opened and scaned in the 'OBDELIXWordDocumentNameEditor.EditValue()'
                        }
                        if (docConverter != null)
                        {
                            docFullName = docConverter.NewValue;
                        }

                        // An empty name skips every check, but isFine stays true, so the finally
                        // block still clears PropertyId and PropertyValue.
                        if (docFullName != String.Empty)
                        {
                            // Only the file name is kept, and it is what the extension check and
                            // the module comparison use. For example, a path ending in Report.doc
                            // becomes "Report.doc", and its extension ".doc" is compared with
                            // ".DOT" and ".DOC".
                            docFullName = Path.GetFileName(docFullName);
                        
                            if (!Globals.CompareOBDELIXStrings(Path.GetExtension(docFullName), ".DOT") && !Globals.CompareOBDELIXStrings(Path.GetExtension(docFullName), ".DOC"))
                            {
                                throw new ApplicationException("Error: The '" + docFullName + "' document doesn't match format of this property.");
                            }

                            // Setting the same document name again skips the lookup of its full
                            // path.
                            if (!Globals.CompareOBDELIXStrings((e.Component as OBDELIXWordDocumentModule).Document, docFullName))
                            {
                                // GetDTE must run before DTEObj is read, and DTEObj must be
                                // present before GetFullItemName can resolve the path.
                                GetDTE();
                                if (this.DTEObj == null)
                                {
                                    throw new ApplicationException("Error: The active process of Visual Studio is not found.");
                                }

                                this.GetFullItemName(docFullName);

                                if (this.ItemFullName == String.Empty)
                                {
                                    throw new ApplicationException("Error: The '" + docFullName + "' document is not found.");
                                }
                            }
                        }
                    }
                    catch
                    {
                        isFine = false;
                        throw;
                    }
                    finally
                    {
                        // Changing the document clears PropertyId and PropertyValue, because they
                        // belonged to the old document. A check above that threw keeps them.
                        if (isFine)
                        {
                            PropertyDescriptor property = TypeDescriptor.GetProperties(e.Component)["PropertyId"];
                            if (property != null)
                            {
                                property.SetValue(instance, String.Empty);
                            }

                            property = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
                            if (property != null)
                            {
                                property.SetValue(instance, String.Empty);
                            }
                        }

                        // The editor and converter values are cleared on every exit, whether the
                        // check passed, returned early or threw.
                        if (docEditor != null)
                        {
                            docEditor.NewValue = String.Empty;
                        }
                        if (docConverter != null)
                        {
                            docConverter.NewValue = String.Empty;
                        }
                    }
                }
                else if (Globals.CompareOBDELIXStrings(e.Member.Name, "PropertyId"))
                {
                    // Branch for a change of PropertyId: a new id is looked up among the custom
                    // properties of the current document, and PropertyValue is then set to that
                    // property's stored value.
                    OBDELIXDocumentPropertiesEditor propsEditor = null;
                    OBDELIXForCheckingPurposesConverter propIdConverter = null;

                    try
                    {
                        propsEditor = (TypeDescriptor.GetProperties(e.Component)[e.Member.Name]).GetEditor(typeof(UITypeEditor)) as OBDELIXDocumentPropertiesEditor;
                        propIdConverter = (TypeDescriptor.GetProperties(e.Component)[e.Member.Name]).Converter as OBDELIXForCheckingPurposesConverter;

                        PropertyDescriptor property = TypeDescriptor.GetProperties(e.Component)["Document"];
                        // The document name comes from the component's current Document value, not
                        // from any pending edit of it.
                        string docName = Convert.ToString(property.GetValue(instance));

                        if (docName != String.Empty)
                        {
                            string propertyId = String.Empty;

                            // A value pending in the editor means the id was picked through
                            // OBDELIXDocumentPropertiesEditor, so no second lookup is made here.
                            if ((null != propsEditor) && (String.Empty != propsEditor.NewValue))
                            {
                                return; //Will be scaned in the 'OBDELIXDocumentPropertiesEditor.EditValue()'
                            }

                            if (null != propIdConverter)
                            {
                                propertyId = propIdConverter.NewValue;
                            }
                            
                            // A non-empty id is checked; an empty one falls through to the else
                            // branch, which clears PropertyValue.
                            if (propertyId != String.Empty)
                            {
                                // An id equal to the current one needs no lookup, and
                                // PropertyValue is kept as it is.
                                if (!Globals.CompareOBDELIXStrings((e.Component as OBDELIXWordDocumentModule).PropertyId, propertyId))
                                {
                                    GetDTE();
                                    if (this.DTEObj == null)
                                    {
                                        throw new ApplicationException("Error: The active process of Visual Studio is not found.");
                                    }

                                    this.GetFullItemName(docName);

                                    if (this.ItemFullName == String.Empty)
                                    {
                                        throw new ApplicationException("Error: The '" + docName + "' document is not found.");
                                    }

                                    if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaWord))
                                    {
                                        throw new ApplicationException("Error: Microsoft Word application is not installed.");
                                    }

                                    // Same Word ownership flags as the scan methods: quit only a
                                    // Word started here, close only a document opened here.
                                    bool bOurFlag= true; 
                                    bool bDocOpened = false; 
                                    object objApp = null;
                                    object doc = null;
                                    object docs = null;
                                    object docItem = null;
                                    object docItems = null;

                                    string strApp = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaWord)];

                                    try
                                    {
                                        //Try to get running application
                                        try
                                        {
                                            objApp = Marshal.GetActiveObject(strApp);
                                        }
                                        catch{}

                                        if (objApp != null)//Word running
                                            bOurFlag = false;
                                        else//Have to run Word
                                        {
                                            //Get CLSID for Word.
                                            Type excelType = Type.GetTypeFromProgID(strApp);
                                            //Start Word and get Application object.
                                            objApp = Activator.CreateInstance(excelType);

                                        }//else

                                        try
                                        {
                                            docs = objApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objApp, null);
                                            //Find our document                
                                            doc = this.FindDocument(docs, ItemFullName);
                    
                                            if (doc == null)
                                            {
                                                bDocOpened = true;
                                                doc = docs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, docs, new object[] {ItemFullName});
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure to get or open the document is shown in a
                                            // message box, and the handler returns normally
                                            // instead of throwing; the finally block below still
                                            // closes the document and quits Word as needed.
                                            MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                        object docValue = null;
                                        string docName1 = String.Empty;
                                        try
                                        {
                                            docItems = doc.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.GetProperty, null, doc, null);
                                            // The property is fetched by its name; an unknown name
                                            // makes Item throw, the catch swallows it, and
                                            // docName1 stays empty.
                                            docItem = docItems.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, docItems, new object[] {propertyId});
                                            docName1 = Convert.ToString(docItem.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, docItem, null));
                                            docValue = docItem.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, docItem, null);
                                        }
                                        catch {}
                                        finally
                                        {
                                            if (docItem != null)
                                            {
                                                Globals.ReleaseComObject(docItem);
                                            }
                                            if (docItems != null)
                                            {
                                                Globals.ReleaseComObject(docItems);
                                            }
                                        }
                                    
                                        // A found property copies its stored value, as text, into
                                        // PropertyValue. For example, if the document holds 3
                                        // under the new id, PropertyValue becomes "3".
                                        if (docName1 != String.Empty)
                                        {
                                            property = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
                                            property.SetValue(instance, docValue.ToString());
                                        }
                                        else
                                        {
                                            // An empty docName1 means the lookup failed, so the id
                                            // is rejected.
                                            throw new ApplicationException("Error: The '" + propertyId + "' property is not found.");
                                        }
                                    }
                                    finally
                                    {
                                        // The document is closed only when this branch opened it,
                                        // and it is released in every case.
                                        if (doc != null)
                                        {
                                            if (bDocOpened)
                                            {
                                                doc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, doc, new object[] {Type.Missing, Type.Missing, Type.Missing});
                                            }
                                            Globals.ReleaseComObject(doc);
                                        }
                                        if (docs != null)
                                        {
                                            Globals.ReleaseComObject(docs);
                                        }

                                        if (objApp != null)
                                        {
                                            if (bOurFlag)//We ran Word -> Close the Word
                                            {
                                                objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objApp, null);
                                            }
                                            Globals.ReleaseComObject(objApp);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Clearing PropertyId also clears PropertyValue, since a value
                                // only makes sense for a named property.
                                property = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
                                property.SetValue(instance, String.Empty);
                            }//else
                        }
                    }
                    finally
                    {
                        // Both pending values are cleared even when the branch returned early or
                        // threw.
                        if (propsEditor != null)
                        {
                            propsEditor.NewValue = String.Empty;
                        }
                        if (propIdConverter != null)
                        {
                            propIdConverter.NewValue = String.Empty;
                        }
                    }
                }//else if
                else if (Globals.CompareOBDELIXStrings(e.Member.Name, "PropertyValue"))
                {
                    // Branch for a change of PropertyValue: the entered text is accepted only if
                    // it equals the value the document already stores under PropertyId.
                    OBDELIXForCheckingPurposesConverter propValueConverter = null;
                    try
                    {
                        propValueConverter = (TypeDescriptor.GetProperties(e.Component)[e.Member.Name]).Converter as OBDELIXForCheckingPurposesConverter;

                        PropertyDescriptor property = TypeDescriptor.GetProperties(e.Component)["Document"];
                        string docName = Convert.ToString(property.GetValue(instance));

                        property = TypeDescriptor.GetProperties(e.Component)["PropertyId"];
                        string propertyId = Convert.ToString(property.GetValue(instance));

                        // Both a document name and a property id must already be set; without
                        // either, no check is made.
                        if ((docName != String.Empty) && (propertyId != String.Empty))
                        {
                            string propertyValue = String.Empty;

                            if (null != propValueConverter)
                            {
                                propertyValue = propValueConverter.NewValue;
                            }

                            // An empty entry, or one equal to the current PropertyValue, is
                            // accepted without opening Word.
                            if ((propertyValue != String.Empty) && !(Globals.CompareOBDELIXStrings((e.Component as OBDELIXWordDocumentModule).PropertyValue, propertyValue)))
                            {
                                GetDTE();
                                if (this.DTEObj == null)
                                {
                                    throw new ApplicationException("Error: The active process of Visual Studio is not found.");
                                }

                                this.GetFullItemName(docName);

                                if (this.ItemFullName == String.Empty)
                                {
                                    throw new ApplicationException("Error: The '" + docName + "' document is not found.");
                                }

                                if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaWord))
                                {
                                    throw new ApplicationException("Error: Microsoft Word application is not installed.");
                                }

                                bool bOurFlag= true; 
                                bool bDocOpened = false; 
                                object objApp = null;
                                object doc = null;
                                object docs = null;
                                object docItem = null;
                                object docItems = null;

                                string strApp = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaWord)];

                                try
                                {
                                    //Try to get running application
                                    try
                                    {
                                        objApp = Marshal.GetActiveObject(strApp);
                                    }
                                    catch{}

                                    if (objApp != null)//Word running
                                        bOurFlag = false;
                                    else//Have to run Word
                                    {
                                        //Get CLSID for Word.
                                        Type excelType = Type.GetTypeFromProgID(strApp);
                                        //Start Word and get Application object.
                                        objApp = Activator.CreateInstance(excelType);

                                    }//else

                                    try
                                    {
                                        docs = objApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objApp, null);
                                        doc = this.FindDocument(docs, ItemFullName);
                                        if (doc == null)
                                        {
                                            bDocOpened = true; 
                                            doc = docs.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, docs, new object[] {ItemFullName});
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // As in the PropertyId branch, a failure to reach the
                                        // document is shown in a message box rather than thrown,
                                        // and the finally block still runs.
                                        MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    object docValue = null;
                                    try
                                    {
                                        docItems = doc.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.GetProperty, null, doc, null);
                                        // The property is fetched by the current PropertyId; if it
                                        // is missing, the catch leaves docValue null.
                                        docItem = docItems.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, docItems, new object[] {propertyId});
                                        docValue = docItem.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, docItem, null);
                                    }
                                    catch {}
                                    finally
                                    {
                                        if (docItem != null)
                                        {
                                            Globals.ReleaseComObject(docItem);
                                        }
                                        if (docItems != null)
                                        {
                                            Globals.ReleaseComObject(docItems);
                                        }
                                    }

                                    if (docValue != null)
                                    {
                                        // The entry must compare equal to the stored value's text.
                                        // For example, with 3 stored, "3" is accepted and "4"
                                        // throws.
                                        if (!Globals.CompareOBDELIXStrings(propertyValue, docValue.ToString()))
                                        {
                                            throw new ApplicationException("Error: The '" + propertyValue + "' value is not correct value for the '" + propertyId + "' property.");
                                        }
                                    }
                                    else
                                    {
                                        // A null docValue means the property could not be read,
                                        // which is reported as a missing property.
                                        throw new ApplicationException("Error: The '" + propertyId + "' property is not found.");
                                    }
                                }
                                finally
                                {
                                    // Word cleanup runs here after either a passed check or a
                                    // thrown one.
                                    if (doc != null)
                                    {
                                        if (bDocOpened)
                                        {
                                            doc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, doc, new object[] {Type.Missing, Type.Missing, Type.Missing});
                                        }
                                        Globals.ReleaseComObject(doc);
                                    }
                                    if (docs != null)
                                    {
                                        Globals.ReleaseComObject(docs);
                                    }

                                    if (objApp != null)
                                    {
                                        if (bOurFlag)//We ran Word -> Close the Word
                                        {
                                            objApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objApp, null);
                                        }
                                        Globals.ReleaseComObject(objApp);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The converter's pending value is cleared on every exit from this branch.
                        if (propValueConverter != null)
                        {
                            propValueConverter.NewValue = String.Empty;
                        }
                    }
                }//else if
            }
        }
        #endregion
    }
}
