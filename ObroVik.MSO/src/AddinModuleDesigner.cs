/*
 * Designer for an OBDELIXAddinModule component. It offers verbs that add command bars, built-in
 * controls, application-event components and externally registered components, each inside a
 * designer-host transaction, and a dialog that writes the runtime version into host-application
 * .config files. It also has late-bound Visual Studio automation (DTE) scans that walk the active
 * project's code model and list the ProgIDs of public classes derived from a given base type. The
 * Initialize method stores the designed component in instance and subscribes to component-change
 * events. Those handlers block duplicate components, re-tag copied command bars and controls, and
 * reset image indexes that fall out of range. GetDTE must run before anything reads dteObj, and
 * the Verbs getter fills commands, which OnVerbCommandsEx later reads.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using System.Windows.Forms.Design;

namespace ObroVik.MSO
{
    /// <summary>
    /// OBDELIXAddinModule designer class.
    /// </summary>
    internal class AddinModuleDesigner : ComponentDocumentDesigner
    {
        /// <summary>
        /// Integer values returned by the code model's late-bound Access property are cast to this
        /// enum; ProcessClass compares only against vsCMAccessPublic.
        /// </summary>
        private enum vsCMAccess
        {
            vsCMAccessAssemblyOrFamily	= 64,
            vsCMAccessDefault			= 32,
            vsCMAccessPrivate			= 2,
            vsCMAccessProject			= 4,
            vsCMAccessProjectOrProtected	= 12,
            vsCMAccessProtected			= 8,
            vsCMAccessPublic			= 1,
            vsCMAccessWithEvents		= 128
        };
        /// <summary>
        /// Integer values returned by the code model's late-bound Kind property are cast to this
        /// enum; the scans act only on vsCMElementClass, vsCMElementVCBase and vsCMElementNamespace
        /// and pass over every other kind.
        /// </summary>
        private enum vsCMElement
        {
            vsCMElementAssignmentStmt		= 16,
            vsCMElementAttribute		= 7,
            vsCMElementClass			= 1,
            vsCMElementDeclareDecl		= 24,
            vsCMElementDefineStmt		= 25,
            vsCMElementDelegate			= 9,
            vsCMElementEnum			= 10,
            vsCMElementEvent			= 38,
            vsCMElementEventsDeclaration	= 22,
            vsCMElementFunction			= 2,
            vsCMElementFunctionInvokeStmt	= 14,
            vsCMElementIDLCoClass		= 33,
            vsCMElementIDLImport		= 31,
            vsCMElementIDLImportLib		= 32,
            vsCMElementIDLLibrary		= 34,
            vsCMElementImplementsStmt   = 18,
            vsCMElementImportStmt		= 35,
            vsCMElementIncludeStmt		= 27,
            vsCMElementInheritsStmt		= 17,
            vsCMElementInterface		= 8,
            vsCMElementLocalDeclStmt	= 13,
            vsCMElementMacro			= 29,
            vsCMElementMap			= 30,
            vsCMElementMapEntry		= 36,
            vsCMElementModule			= 39,
            vsCMElementNamespace		= 5,
            vsCMElementOptionStmt		= 19,
            vsCMElementOther			= 0,
            vsCMElementParameter		= 6,
            vsCMElementProperty		= 4,
            vsCMElementPropertySetStmt	= 15,
            vsCMElementStruct		= 11,
            vsCMElementTypeDef		= 26,
            vsCMElementUDTDecl		= 23,
            vsCMElementUnion		= 12,
            vsCMElementUsingStmt		= 28,
            vsCMElementVariable		= 3,
            vsCMElementVBAttributeGroup = 21,
            vsCMElementVBAttributeStmt  = 20,
            vsCMElementVCBase			= 37
        };

        /// <summary>
        /// Initialize assigns a new random Guid here each time it runs.
        /// </summary>
        private Guid						regMenuGroup;
        /// <summary>
        /// The component being designed, taken from Initialize with an as-cast; the verb and change
        /// handlers read its Container, Modules, FolderPages and Images.
        /// </summary>
        private OBDELIXAddinModule				instance = null;
	    /// <summary>
	    /// Kept after Initialize so that Dispose can detach the same five handlers that Initialize
	    /// attached.
	    /// </summary>
	    private IComponentChangeService		iComponentChangeService = null;
	    /// <summary>
	    /// Cache for the Verbs getter; once it is built, the registry is not read again for the
	    /// life of this designer.
	    /// </summary>
	    private DesignerVerbCollection		verbCollection = null;
        /// <summary>
        /// Visual Studio automation object found by GetDTE in the running object table; every
        /// late-bound scan and OnVerbCommandsEx starts from it.
        /// </summary>
        private object                      dteObj = null;
        /// <summary>
        /// Maps each registry-defined verb text to "assemblyName:typeName"; the Verbs getter fills
        /// it and OnVerbCommandsEx looks the clicked verb up in it.
        /// </summary>
        private SortedList                  commands = null;
	    /// <summary>
	    /// Creating the designer requires the DTTools COM class to be registered and its
	    /// IsRegistered call not to return 2; otherwise a message box is shown and the constructor
	    /// throws, so the designer is never created.
	    /// </summary>
	    public AddinModuleDesigner()
            : base()
        {
            // Passing false makes a missing ProgID return null instead of throwing, which lets the
            // null check below show its own message first.
            Type comType = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
            if (comType == null)
            {
                MessageBox.Show(
                    "Class DTTools is not registered.",
                    "Add-in Express .NET",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // The exception follows the message box so that the host also sees the failure and
                // abandons creation of the designer.
                throw new Exception("Class DTTools is not registered.");
            }
            // The instance is created before the try, so the finally block only has to release an
            // object that exists; the IsRegistered call is made late-bound through InvokeMember.
            object dtTools = Activator.CreateInstance(comType);
            try
            {
                // The result is converted with Convert.ToInt32 because InvokeMember returns
                // object; only the value 2 stops construction here, while OnVerbAbout reads the
                // same call to choose its status text.
                if (Convert.ToInt32(
                    dtTools.GetType().InvokeMember(
                        "IsRegistered",
                        BindingFlags.InvokeMethod,
                        null,
                        dtTools,
                        null)) == 2)
                {
                    MessageBox.Show(
                        "The trial period of Add-in Express .NET is expired.",
                        "Add-in Express .NET",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    throw new Exception("Add-in Express library is not activated.");
                }
            }
            finally
            {
                if (dtTools != null)
                {
                    // The COM object is released on both the normal and the throwing path, so the
                    // exception raised above leaves no live reference behind.
                    Globals.ReleaseComObject(dtTools);
                    dtTools = null;
                }
            }
        }

        /// <summary>
        /// Null until GetDTE finds a match; each caller runs GetDTE first and then tests this for
        /// null.
        /// </summary>
        public object DTEObj
        {
            get { return dteObj; }
        }

        /// <summary>
        /// Enumerates the running object table and binds dteObj to the Visual Studio DTE entry
        /// registered for the current process. This works because the designer runs inside the IDE
        /// process, so that entry's display name ends with this process id.
        /// </summary>
        private void GetDTE()
        {
            int fetched;
            UCOMIRunningObjectTable rot;

            // The reserved argument must be 0; the table that comes back lists every COM object
            // currently registered as running on the machine.
            Win32.GetRunningObjectTable(0, out rot);

            UCOMIEnumMoniker enumMoniker;
            rot.EnumRunning(out enumMoniker);
            enumMoniker.Reset();

            UCOMIMoniker[] pMoniker = new UCOMIMoniker[1];
            UCOMIBindCtx pCtx;

            string itemDisplayName;

            // The current process id as decimal text, compared with the end of each moniker's
            // display name below.
            string imageName = Process.GetCurrentProcess().Id.ToString();

            // Next returns 0 while it still fetched a moniker, so the loop stops once the
            // enumeration is exhausted.
            while (enumMoniker.Next(1, pMoniker, out fetched) == 0)
            {
                // A fresh bind context is made for each moniker because GetDisplayName requires
                // one.
                Win32.CreateBindCtx(0, out pCtx);
                pMoniker[0].GetDisplayName(pCtx, null, out itemDisplayName);

                // Every matching entry overwrites dteObj, so the last match wins; when nothing
                // matches, dteObj keeps its earlier value, which is null on the first call.
                if ((itemDisplayName.StartsWith("!VisualStudio.DTE")) & (itemDisplayName.EndsWith(imageName)))
                    rot.GetObject(pMoniker[0], out dteObj);
            }
        }

        /// <summary>
        /// Returns true when the code-model class classObj derives from baseType or is baseType
        /// itself. Each class-kind base is tried: names that resolve to an ObroVik type are checked
        /// with reflection, and every other base is followed recursively through its own code-model
        /// Bases. The walk stops at a class with no class bases. All code-model collections here
        /// are 1-based.
        /// </summary>
        private bool ProcessBases(object classObj, Type baseType)
        {
            Type type;
            int basesCount = 0;
            string baseName;
            vsCMElement elementType;
            object objBase = null;
            object basesObj = null;
            try
            {
                // Bases is read late-bound; a class with no explicit base can still return a
                // collection, and a Count of 0 simply skips the loop and returns false.
                basesObj = classObj.GetType().InvokeMember(
                    "Bases", BindingFlags.GetProperty, null, classObj, null);
                basesCount = Convert.ToInt32(
                    basesObj.GetType().InvokeMember(
                    "Count", BindingFlags.GetProperty, null, basesObj, null));
                // The code-model Item method is 1-based, so the loop runs from 1 through Count
                // inclusive.
                for (int i = 1; i <= basesCount; i++)
                {
                    objBase = null;
                    try
                    {
                        objBase = basesObj.GetType().InvokeMember(
                            "Item", BindingFlags.InvokeMethod, null, basesObj, new object[] { i });
                        // Kind is read first so that interfaces and other non-class bases are
                        // filtered out before any name is resolved.
                        elementType = (vsCMElement)Convert.ToInt32(objBase.GetType().InvokeMember(
                            "Kind", BindingFlags.GetProperty, null, objBase, null));
                        // VCBase is accepted alongside Class because C++ code models report base
                        // classes with that kind.
                        if (elementType == vsCMElement.vsCMElementClass ||
                            elementType == vsCMElement.vsCMElementVCBase)
                        {
                            baseName = Convert.ToString(
                                objBase.GetType().InvokeMember(
                                "FullName", BindingFlags.GetProperty, null, objBase, null));
                            // C++ code-model names use "::". These are turned into dots so
                            // Type.GetType can resolve them. An unqualified name is assumed to
                            // live in the ObroVik.MSO namespace.
                            baseName = baseName.Replace("::", ".");
                            // For example, "Foo" becomes "ObroVik.MSO.Foo", while "A::B" has
                            // already become "A.B" above and is left as it is.
                            if (baseName.IndexOf(".") == -1)
                                baseName = "ObroVik.MSO." + baseName;
                            // GetType is called with throwOnError false and ignoreCase true; a
                            // name without an assembly qualifier is searched only in the calling
                            // assembly and mscorlib, so a class from the user's own project
                            // usually resolves to null and takes the recursive branch.
                            type = Type.GetType(baseName, false, true);
                            if (type != null)
                            {
                                // A type from the ObroVik namespaces is decided with reflection.
                                // Any other resolved type, or one that cannot be resolved, is
                                // examined through its own code-model bases instead, so a user
                                // class deriving from another user class is still found.
                                if (Globals.IndexOfOBDELIXString(type.FullName, "ObroVik") >= 0)
                                {
                                    // Equality with baseType also counts, so a class that names
                                    // baseType directly as its base is accepted.
                                    if (type.IsSubclassOf(baseType) || type.Equals(baseType))
                                        return true;
                                }
                                else
                                {
                                    if (ProcessBases(objBase, baseType))
                                        return true;
                                }
                            }
                            else
                            {
                                if (ProcessBases(objBase, baseType))
                                    return true;
                            }
                        }
                    }
                    finally
                    {
                        // Each base item is released as soon as it has been examined, including
                        // when a recursive call returned true and the loop is leaving early.
                        if (objBase != null)
                            Globals.ReleaseComObject(objBase);
                    }
                }
            }
            catch
            {
                //do nothing
            }
            finally
            {
                if (basesObj != null)
                    Globals.ReleaseComObject(basesObj);
            }
            // Any COM or reflection failure during the walk ends in the empty catch above, so an
            // unreadable base is treated as not derived rather than stopping the scan.
            return false;
        }
        /// <summary>
        /// Adds the ProgId attribute value of _class to listBox, but only when the class is public
        /// and ProcessBases confirms that it derives from baseType. A class with no ProgIdAttribute
        /// adds nothing.
        /// </summary>
        private void ProcessClass(object _class, ListBox listBox, Type baseType)
        {
            string progId;
            object attrObj = null;
            object attrsObj = null;
            int attrsCount;
            // Access is read before anything else; unlike ProcessBases, this method has no catch,
            // so a failure here propagates to the scan that called it.
            vsCMAccess access = (vsCMAccess)Convert.ToInt32(
                _class.GetType().InvokeMember(
                "Access", BindingFlags.GetProperty, null, _class, null));
            // The && short-circuits, so the costly base walk runs only for public classes.
            if (access == vsCMAccess.vsCMAccessPublic && ProcessBases(_class, baseType))
            {
                try
                {
                    attrsObj = _class.GetType().InvokeMember(
                        "Attributes", BindingFlags.GetProperty, null, _class, null);
                    {
                        attrsCount = Convert.ToInt32(
                            attrsObj.GetType().InvokeMember(
                            "Count", BindingFlags.GetProperty, null, attrsObj, null));
                        // The attribute collection is 1-based like the other code-model
                        // collections.
                        for (int u = 1; u <= attrsCount; u++)
                        {
                            attrObj = null;
                            try
                            {
                                attrObj = attrsObj.GetType().InvokeMember(
                                    "Item", BindingFlags.InvokeMethod, null, attrsObj, new object[] { u });
                                // C++ attribute names use "::" as the separator, so they are
                                // normalised before the comparison with the full .NET attribute
                                // name.
                                if (Globals.CompareOBDELIXStrings(
                                    Convert.ToString(
                                    attrObj.GetType().InvokeMember(
                                    "FullName", BindingFlags.GetProperty, null, attrObj, null)).Replace("::", "."),
                                    "System.Runtime.InteropServices.ProgIdAttribute"))
                                {
                                    progId = Convert.ToString(
                                        attrObj.GetType().InvokeMember(
                                        "Value", BindingFlags.GetProperty, null, attrObj, null));
                                    // The code model gives the argument as source text with its
                                    // quotes, for example "\"MyAddin.Module\"", which becomes
                                    // MyAddin.Module before it is listed.
                                    progId = progId.Replace("\"", string.Empty);
                                    listBox.Items.Add(progId);
                                    // Only the first ProgId attribute of a class is listed.
                                    break;
                                }
                            }
                            finally
                            {
                                // Runs on the break path as well, so the matched attribute object
                                // is still released.
                                if (attrObj != null)
                                    Globals.ReleaseComObject(attrObj);
                            }
                        }
                    }
                }
                finally
                {
                    if (attrsObj != null)
                        Globals.ReleaseComObject(attrsObj);
                }
            }
        }
        /// <summary>
        /// Walks the members of a code-model namespace: nested namespaces are descended recursively
        /// and classes are handed to ProcessClass. Members of a class are not walked, so classes
        /// nested inside other classes are not visited.
        /// </summary>
        private void ProcessNamespace(object _namespace, ListBox listBox, Type baseType)
        {
            vsCMElement memberType;
            object memberObj = null;
            object membersObj = null;
            int membersCount;
            try
            {
                membersObj = _namespace.GetType().InvokeMember(
                    "Members", BindingFlags.GetProperty, null, _namespace, null);
                {
                    membersCount = Convert.ToInt32(
                        membersObj.GetType().InvokeMember(
                        "Count", BindingFlags.GetProperty, null, membersObj, null));
                    // The code model is 1-based here as well.
                    for (int m = 1; m <= membersCount; m++)
                    {
                        memberObj = null;
                        try
                        {
                            memberObj = membersObj.GetType().InvokeMember(
                                "Item", BindingFlags.InvokeMethod, null, membersObj, new object[] { m });
                            memberType = (vsCMElement)Convert.ToInt32(
                                memberObj.GetType().InvokeMember(
                                "Kind", BindingFlags.GetProperty, null, memberObj, null));
                            // Any kind other than namespace or class falls through the switch
                            // without effect.
                            switch (memberType)
                            {
                                case vsCMElement.vsCMElementNamespace:
                                    ProcessNamespace(memberObj, listBox, baseType);
                                    break;
                                case vsCMElement.vsCMElementClass:
                                    ProcessClass(memberObj, listBox, baseType);
                                    break;
                            }
                        }
                        finally
                        {
                            // Each member is released in this finally block, so an exception
                            // thrown by ProcessClass still frees the current item before it
                            // propagates.
                            if (memberObj != null)
                                Globals.ReleaseComObject(memberObj);
                        }
                    }
                }
            }
            finally
            {
                if (membersObj != null)
                    Globals.ReleaseComObject(membersObj);
            }
        }
        /// <summary>
        /// Visits every item in rootObj's ProjectItems. An item with a FileCodeModel has its
        /// top-level code elements scanned, and an item without one, such as a folder, is descended
        /// recursively through its own ProjectItems. The argument may be a project or a project
        /// item, since both expose ProjectItems.
        /// </summary>
        private void ProcessItems(object rootObj, ListBox listBox, Type baseType)
        {
            int itemsCount = 0;
            int codesCount = 0;
            object itemObj = null;
            object codeObj = null;
            object codesObj = null;
            object modelObj = null;
            object itemsObj = null;
            try
            {
                // rootObj is a project on the first call and a project item on the recursive
                // calls.
                itemsObj = rootObj.GetType().InvokeMember(
                    "ProjectItems", BindingFlags.GetProperty, null, rootObj, null);
                itemsCount = Convert.ToInt32(
                    itemsObj.GetType().InvokeMember(
                    "Count", BindingFlags.GetProperty, null, itemsObj, null));
                for (int i = 1; i <= itemsCount; i++)
                {
                    itemObj = null;
                    modelObj = null;
                    codesObj = null;
                    try
                    {
                        itemObj = itemsObj.GetType().InvokeMember(
                            "Item", BindingFlags.InvokeMethod, null, itemsObj, new object[] { i });
                        // FileCodeModel is null for items that have no code model, which selects
                        // the recursive branch below.
                        modelObj = itemObj.GetType().InvokeMember(
                            "FileCodeModel", BindingFlags.GetProperty, null, itemObj, null);
                        // Only the top-level code elements of the file are read here; namespaces
                        // among them are walked further by ProcessNamespace.
                        if (modelObj != null)
                        {
                            codesObj = modelObj.GetType().InvokeMember(
                                "CodeElements", BindingFlags.GetProperty, null, modelObj, null);
                            codesCount = Convert.ToInt32(
                                codesObj.GetType().InvokeMember(
                                "Count", BindingFlags.GetProperty, null, codesObj, null));
                            // The code elements collection is 1-based as well.
                            for (int u = 1; u <= codesCount; u++)
                            {
                                codeObj = null;
                                try
                                {
                                    codeObj = codesObj.GetType().InvokeMember(
                                        "Item", BindingFlags.InvokeMethod, null, codesObj, new object[] { u });
                                    vsCMElement item = (vsCMElement)Convert.ToInt32(
                                        codeObj.GetType().InvokeMember(
                                        "Kind", BindingFlags.GetProperty, null, codeObj, null));
                                    // Element kinds other than namespace and class are skipped
                                    // without effect.
                                    switch (item)
                                    {
                                        case vsCMElement.vsCMElementNamespace:
                                            ProcessNamespace(codeObj, listBox, baseType);
                                            break;
                                        case vsCMElement.vsCMElementClass:
                                            ProcessClass(codeObj, listBox, baseType);
                                            break;
                                    }
                                }
                                finally
                                {
                                    if (codeObj != null)
                                        Globals.ReleaseComObject(codeObj);
                                }
                            }
                        }
                        else
                            ProcessItems(itemObj, listBox, baseType);
                    }
                    finally
                    {
                        // Release runs from the innermost object outwards, and each reference is
                        // reset to null at the top of the next iteration so that a failure cannot
                        // release a stale object twice.
                        if (codesObj != null)
                            Globals.ReleaseComObject(codesObj);
                        if (modelObj != null)
                            Globals.ReleaseComObject(modelObj);
                        if (itemObj != null)
                            Globals.ReleaseComObject(itemObj);
                    }
                }
            }
            finally
            {
                if (itemsObj != null)
                    Globals.ReleaseComObject(itemsObj);
            }
        }
        /// <summary>
        /// Fetches every item of rootObj's ProjectItems one by one and releases each again in its
        /// finally block.
        /// </summary>
        private void FindRGSFiles(object rootObj, ListBox listBox)
        {
            int itemsCount = 0;
            object itemObj = null;
            object itemsObj = null;
            try
            {
                itemsObj = rootObj.GetType().InvokeMember(
                    "ProjectItems", BindingFlags.GetProperty, null, rootObj, null);
                itemsCount = Convert.ToInt32(
                    itemsObj.GetType().InvokeMember(
                    "Count", BindingFlags.GetProperty, null, itemsObj, null));
                for (int i = 1; i <= itemsCount; i++)
                {
                    itemObj = null;
                    try
                    {
                        itemObj = itemsObj.GetType().InvokeMember(
                            "Item", BindingFlags.InvokeMethod, null, itemsObj, new object[] { i });
                    }
                    finally
                    {
                        if (itemObj != null)
                            Globals.ReleaseComObject(itemObj);
                    }
                }
            }
            finally
            {
                if (itemsObj != null)
                    Globals.ReleaseComObject(itemsObj);
            }
        }
        /// <summary>
        /// Calls FindRGSFiles for each solution project whose name contains the name of the first
        /// active project and also contains "Shim" at a position after the start. The method throws
        /// when no Visual Studio DTE entry is found for this process.
        /// </summary>
        public void ScanShimProjects(ListBox listBox)
        {
            int projectsCount;
            string projectName;
            object projObj = null;
            object active = null;
            object projSet = null;
            object soluObj = null;
            // dteObj is refreshed before every scan, because an earlier lookup may be stale or may
            // never have run.
            GetDTE();
            if (DTEObj == null)
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            // ActiveSolutionProjects returns a COM array that is read as a System.Array; an empty
            // selection returns before the list box is touched.
            Array of_projects = dteObj.GetType().InvokeMember(
                "ActiveSolutionProjects", BindingFlags.GetProperty, null, dteObj, null) as Array;
            if (of_projects.Length == 0) return;
            try
            {
                // BeginUpdate is called inside the try so that the finally block always pairs it
                // with EndUpdate.
                listBox.BeginUpdate();
                // Only the first selected project is used; its Name is the substring that other
                // project names are matched against.
                active = of_projects.GetValue(0);
                string _active = Convert.ToString(
                    active.GetType().InvokeMember(
                    "Name", BindingFlags.GetProperty, null, active, null));
                soluObj = dteObj.GetType().InvokeMember(
                    "Solution", BindingFlags.GetProperty, null, dteObj, null);
                projSet = soluObj.GetType().InvokeMember(
                    "Projects", BindingFlags.GetProperty, null, soluObj, null);
                projectsCount = Convert.ToInt32(
                    projSet.GetType().InvokeMember(
                    "Count", BindingFlags.GetProperty, null, projSet, null));
                for (int i = 1; i <= projectsCount; i++)
                {
                    projObj = null;
                    try
                    {
                        projObj = projSet.GetType().InvokeMember(
                            "Item", BindingFlags.InvokeMethod, null, projSet, new object[] { i });
                        projectName = Convert.ToString(
                            projObj.GetType().InvokeMember(
                            "Name", BindingFlags.GetProperty, null, projObj, null));
                        // For example, with the active project "MyAddin", the project
                        // "MyAddinShim" contains "MyAddin" at 0 and "Shim" at 7, so it qualifies;
                        // a project named "ShimMyAddin" fails because "Shim" sits at index 0.
                        if (Globals.IndexOfOBDELIXString(projectName, _active) >= 0 && Globals.IndexOfOBDELIXString(projectName, "Shim") > 0)
                            FindRGSFiles(projObj, listBox);
                    }
                    finally
                    {
                        if (projObj != null)
                            Globals.ReleaseComObject(projObj);
                    }
                }
            }
            finally
            {
                // EndUpdate comes first so that the list box repaints even when a release call
                // below throws.
                listBox.EndUpdate();
                if (projSet != null)
                    Globals.ReleaseComObject(projSet);
                if (soluObj != null)
                    Globals.ReleaseComObject(soluObj);
                if (active != null)
                    Globals.ReleaseComObject(active);
            }
        }
        /// <summary>
        /// Lists ProgIDs of public classes in the active project that derive from
        /// OBDELIXAddinAdditionalModule.
        /// </summary>
        public void ScanAdditionalModules(ListBox listBox)
        {
            object active = null;
            // The same DTE lookup and first-active-project rule as ScanShimProjects; the result is
            // a recursive walk of that project's items.
            GetDTE();
            if (DTEObj == null)
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            Array projects = dteObj.GetType().InvokeMember(
                "ActiveSolutionProjects", BindingFlags.GetProperty, null, dteObj, null) as Array;
            if (projects.Length == 0) return;
            try
            {
                active = projects.GetValue(0);
                listBox.BeginUpdate();
                // ProcessItems adds matches straight into listBox; existing entries are not
                // cleared, so the caller decides whether to empty the box first.
                ProcessItems(active, listBox, typeof(OBDELIXAddinAdditionalModule));
            }
            finally
            {
                listBox.EndUpdate();
                if (active != null)
                    Globals.ReleaseComObject(active);
            }
        }
        /// <summary>
        /// Lists ProgIDs of public classes in the active project that derive from
        /// OBDELIXOlPropertyPage.
        /// </summary>
        public void ScanOlPropertyPages(ListBox listBox)
        {
            object active = null;
            // Same sequence as ScanAdditionalModules, with OBDELIXOlPropertyPage as the base type
            // that classes must derive from.
            GetDTE();
            if (DTEObj == null)
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            Array projects = dteObj.GetType().InvokeMember(
                "ActiveSolutionProjects", BindingFlags.GetProperty, null, dteObj, null) as Array;
            if (projects.Length == 0) return;
            try
            {
                active = projects.GetValue(0);
                listBox.BeginUpdate();
                ProcessItems(active, listBox, typeof(OBDELIXOlPropertyPage));
            }
            finally
            {
                listBox.EndUpdate();
                if (active != null)
                    Globals.ReleaseComObject(active);
            }
        }
        /// <summary>
        /// Command verbs.
        /// </summary>
		public override DesignerVerbCollection Verbs
		{
			// Builds the verb list on first access and then returns the cached collection on every
			// later call.
			get 
			{
                if (verbCollection == null)
                {
                    // The seven slots are the four fixed verbs at the start and the three at the
                    // end; registry-defined verbs go between them.
                    int count = 7;
                    commands = new SortedList();
                    try
                    {
                        // Each subkey under this key names an assembly, and its Commands subkey
                        // lists the verbs; any registry error drops into the empty catch, so
                        // commands may hold only part of the entries.
                        using (RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Pelnonia\\InstalledProducts\\" + this.GetType().Assembly.FullName, false))
                        {
                            if (masterKey != null)
                            {
                                string[] parentSubKeys = masterKey.GetSubKeyNames();
                                for (int ii = 0; ii < parentSubKeys.Length; ii++)
                                {
                                    using (RegistryKey addinKey = masterKey.OpenSubKey(parentSubKeys[ii], false))
                                    {
                                        if (addinKey != null)
                                        {
                                            using (RegistryKey clsidKey = addinKey.OpenSubKey("Commands", false))
                                            {
                                                if (clsidKey != null)
                                                {
                                                    string[] subKeys = clsidKey.GetSubKeyNames();
                                                    for (int i = 0; i < subKeys.Length; i++)
                                                    {
                                                        using (RegistryKey subKey = clsidKey.OpenSubKey(subKeys[i], false))
                                                        {
                                                            if (subKey != null)
                                                            {
                                                                // The default (unnamed) value of a command subkey
                                                                // holds the type name; an empty or missing value
                                                                // leaves that command out.
                                                                string sValue = (string)subKey.GetValue(string.Empty, string.Empty);
                                                                // The key is the verb text and the value is
                                                                // "parentSubKey:typeName"; when two parents define
                                                                // the same command name, the later one overwrites
                                                                // the earlier.
                                                                if (sValue != string.Empty)
                                                                    commands[subKeys[i]] = parentSubKeys[ii] + ":" + sValue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // ignore any exceptions
                    }

                    // For example, two registry commands give 7 + 2 = 9 slots: 0–3 fixed, 4–5
                    // registry verbs, and 6–8 Add Events, Host configuration and About.
                    DesignerVerb[] newVerbs = new DesignerVerb[count + commands.GetKeyList().Count];
                    
                    // Add Verbs        
                    newVerbs[0] = new DesignerVerb("Add CommandBar", new EventHandler(OnVerbAddCommandBar));
                    newVerbs[1] = new DesignerVerb("Add Explorer CommandBar", new EventHandler(OnVerbAddOlExplorerCommandBar));
                    newVerbs[2] = new DesignerVerb("Add Inspector CommandBar", new EventHandler(OnVerbAddOlInspectorCommandBar));
                    newVerbs[3] = new DesignerVerb("Add Built-in Control", new EventHandler(OnVerbAddBuiltInControl));
                    
                    // SortedList returns its keys in sorted order, so registry verbs appear
                    // alphabetically rather than in registry order; all of them share the
                    // OnVerbCommandsEx handler, which tells them apart by their text.
                    for (int j = 0; j < commands.GetKeyList().Count; j++ )
                        newVerbs[4 + j] = new DesignerVerb(commands.GetKeyList()[j].ToString(), new EventHandler(OnVerbCommandsEx));

                    // Indexing from the end keeps these three verbs last whatever the number of
                    // registry verbs.
                    newVerbs[newVerbs.Length - 3] = new DesignerVerb("Add Events", new EventHandler(OnVerbAddEvents));
                    newVerbs[newVerbs.Length - 2] = new DesignerVerb("Host configuration", new EventHandler(OnVerbHostConfig));
                    newVerbs[newVerbs.Length - 1] = new DesignerVerb("About", new EventHandler(OnVerbAbout));

                    // Because of this cache, registry changes made after the first access are not
                    // picked up until a new designer instance is created.
                    verbCollection = new DesignerVerbCollection(newVerbs);
                }
                return verbCollection;
			}
		} 

        /// <summary>
        /// Takes the help service from the component's site, registers an F1 keyword context
        /// attribute and opens help for that keyword.
        /// </summary>
        private void addKeyword(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)base.Component.Site.GetService(typeof(IHelpService));
            helpService.AddContextAttribute("keyword", "IHelpService interface", HelpKeywordType.F1Keyword);
            helpService.ShowHelpFromKeyword("IHelpService interface");

        }

        /// <summary>
        /// Removes the F1 keyword context attribute that addKeyword registered, through the same
        /// help service.
        /// </summary>
        private void removeKeyword(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)base.Component.Site.GetService(typeof(IHelpService));
            helpService.RemoveContextAttribute("keyword", "IHelpService interface");
        }

        /// <summary>
        /// Connects the designer to the component and to the component-change service; the handlers
        /// attached here are detached in Dispose.
        /// </summary>
        public override void Initialize(IComponent component) 
        {
            // first, initialize the Designer
            base.Initialize(component);

            // A new Guid is generated on every call and stored in regMenuGroup.
            regMenuGroup = Guid.NewGuid();

            // now, connect the Component
            instance = component as OBDELIXAddinModule;
            
			// The service can be absent, and then no change handlers are attached and the
			// duplicate and consistency checks below never run.
			iComponentChangeService = 
				(IComponentChangeService)GetService(typeof(IComponentChangeService));
			if(iComponentChangeService != null)
			{
                iComponentChangeService.ComponentAdding += new ComponentEventHandler(ComponentAdding);
                iComponentChangeService.ComponentAdded += new ComponentEventHandler(ComponentAdded);
                iComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentPropertyChanged);
                iComponentChangeService.ComponentChanging += new ComponentChangingEventHandler(ComponentPropertyChanging);
                iComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentRemoving);
			}
        }

        /// <summary>
        /// Asks a fresh DTTools COM instance for the type name stored under index and releases the
        /// instance afterwards; the result is resolved by the designer host. The add verbs pass
        /// indexes 1 to 4.
        /// </summary>
        private string GetTypeName(int index)
        {
            string result = "";
            Type type = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);

            if (type == null)
                throw new Exception("Class DTTools is not registered.");

            object dtTools = Activator.CreateInstance(type);
            result = Convert.ToString(dtTools.GetType().InvokeMember(
                "GetTypeName",
                BindingFlags.InvokeMethod,
                null,
                dtTools,
                new object[] { index }
                ));
            // Release happens only on the success path; if InvokeMember throws, the exception
            // propagates without reaching this line.
            Globals.ReleaseComObject(dtTools);
            dtTools = null;
            return result;
        }

        /// <summary>
        /// This method is the event handler for the designer verb "Add CommandBar".
        /// </summary>
        /// <remarks>
        /// This method initializes an instance of the OBDELIXCommandBar component.
        /// </remarks>
        protected void OnVerbAddCommandBar(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            if (host != null)
            {
                // Index 1 is the name used for this verb; when the host cannot resolve it, tc is
                // null and the verb does nothing, with no message.
                Type tc = host.GetType(GetTypeName(1));
                if (tc != null)
                {
                    // The transaction makes the creation and the property change below a single
                    // undo step.
                    using (DesignerTransaction dt = host.CreateTransaction("Creating new ObroVik.MSO.OBDELIXCommandBar..."))
                    {
                        IComponent bCmdBar = host.CreateComponent(tc);
                        // CommandBarName is given the new site name, for example
                        // "obdelixCommandBar1", but only when such a string property exists.
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(bCmdBar)["CommandBarName"];
                        if (pd != null && pd.PropertyType == typeof(string))
                            pd.SetValue(bCmdBar, bCmdBar.Site.Name);
                        // The commit comes before selection, so the property grid opens on an
                        // already recorded component.
                        dt.Commit();

                        ISelectionService iState = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (iState != null)
                            iState.SetSelectedComponents(new IComponent[] { bCmdBar });
                    }
                }
            }
        }
        protected void OnVerbAddOlExplorerCommandBar(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            if (host != null)
            {
                // Index 2; the steps match the Add CommandBar verb, and in addition Temporary is
                // set to true when the component has a bool property of that name.
                Type tc = host.GetType(GetTypeName(2));
                if (tc != null)
                {
                    using (DesignerTransaction dt = host.CreateTransaction("Creating new ObroVik.MSO.OBDELIXOlExplorerCommandBar..."))
                    {
                        IComponent bCmdBar = host.CreateComponent(tc);
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(bCmdBar)["CommandBarName"];
                        if (pd != null && pd.PropertyType == typeof(string))
                            pd.SetValue(bCmdBar, bCmdBar.Site.Name);
                        // The property collection is fetched again because pd still refers to
                        // CommandBarName.
                        pd = TypeDescriptor.GetProperties(bCmdBar)["Temporary"];
                        if (pd != null && pd.PropertyType == typeof(bool))
                            pd.SetValue(bCmdBar, true);
                        dt.Commit();

                        ISelectionService iState = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (iState != null)
                            iState.SetSelectedComponents(new IComponent[] { bCmdBar });
                    }
                }
            }
        }
        protected void OnVerbAddOlInspectorCommandBar(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            if (host != null)
            {
                // Index 3, with the same naming and Temporary steps as the Explorer command bar
                // verb.
                Type tc = host.GetType(GetTypeName(3));
                if (tc != null)
                {
                    using (DesignerTransaction dt = host.CreateTransaction("Creating new ObroVik.MSO.OBDELIXOlInspectorCommandBar..."))
                    {
                        IComponent bCmdBar = host.CreateComponent(tc);
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(bCmdBar)["CommandBarName"];
                        if (pd != null && pd.PropertyType == typeof(string))
                            pd.SetValue(bCmdBar, bCmdBar.Site.Name);
                        pd = TypeDescriptor.GetProperties(bCmdBar)["Temporary"];
                        if (pd != null && pd.PropertyType == typeof(bool))
                            pd.SetValue(bCmdBar, true);
                        dt.Commit();

                        ISelectionService iState = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (iState != null)
                            iState.SetSelectedComponents(new IComponent[] { bCmdBar });
                    }
                }
            }
        }
        protected void OnVerbAddBuiltInControl(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

            if (host != null)
            {
                // Index 4; the built-in control is created with its default property values, and
                // no properties are set before the commit.
                Type tc = host.GetType(GetTypeName(4));
                if (tc != null)
                {
                    using (DesignerTransaction dt = host.CreateTransaction("Creating new ObroVik.MSO.OBDELIXBuiltInControl..."))
                    {
                        IComponent bCmdBar = host.CreateComponent(tc);
                        dt.Commit();

                        ISelectionService iState = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (iState != null)
                            iState.SetSelectedComponents(new IComponent[] { bCmdBar });
                    }
                }
            }
        }
        /// <summary>
        /// Shows a checklist of the ten application-event components, pre-checked where one already
        /// exists. After OK, components that are unchecked are destroyed and missing checked ones
        /// are created, each change in its own transaction.
        /// </summary>
        private void OnVerbAddEvents(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                using (OBDELIXEventsForm eventsForm = new OBDELIXEventsForm())
                {
                    // These labels must match the switch cases below and the ClassName values of
                    // existing components; otherwise the pre-check and the removal lookup cannot
                    // find them.
                    eventsForm.ChkBox.Items.Add("Microsoft Outlook Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Word Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Excel Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Project Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft PowerPoint Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Visio Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft MapPoint Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Publisher Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft FrontPage Events", false);
                    eventsForm.ChkBox.Items.Add("Microsoft Access Events", false);
                    // Maps the ClassName of each existing event component to the component, so
                    // that each checkbox can find its counterpart by label text.
                    SortedList sortedList = new SortedList();
                    foreach (Component item in instance.Container.Components)
                    {
                        if (item is OBDELIXBaseAppEvents)
                        {
                            sortedList[(item as OBDELIXBaseAppEvents).ClassName] = item;
                            // IndexOf compares the ClassName with each label by equality, so only
                            // exact matches are checked; -1 leaves every box unchecked.
                            int investment = eventsForm.ChkBox.Items.IndexOf((item as OBDELIXBaseAppEvents).ClassName);
                            if (investment != -1)
                                eventsForm.ChkBox.SetItemChecked(investment, true);
                        }
                    }
                    if (eventsForm.ShowDialog() == DialogResult.OK)
                    {
                        for (int u = 0; u < eventsForm.ChkBox.Items.Count; u++)
                        {
                            // Unchecked with an existing component means remove it; unchecked with
                            // nothing existing changes nothing.
                            if (!eventsForm.ChkBox.GetItemChecked(u))
                            {
                                if (sortedList[eventsForm.ChkBox.Items[u].ToString()] != null)
                                {
                                    // Each destroy runs in its own transaction, so each removal is
                                    // a separate undo step.
                                    using (DesignerTransaction dt = host.CreateTransaction("Removing " + eventsForm.ChkBox.Items[u].ToString() + "..."))
                                    {
                                        host.DestroyComponent(sortedList[eventsForm.ChkBox.Items[u].ToString()] as Component);
                                        dt.Commit();
                                    }
                                }
                            }
                            else
                            {
                                // Checked with an existing component is left alone, so the
                                // designer's ComponentAdding check is not triggered by reopening
                                // the dialog.
                                if (sortedList[eventsForm.ChkBox.Items[u].ToString()] == null)
                                {
                                    Type type = null;
                                    string name = string.Empty;
                                    string source = eventsForm.ChkBox.Items[u].ToString();
                                    switch (source)
                                    {
                                        case "Microsoft Outlook Events": { type = typeof(OBDELIXOutlookAppEvents); name = "obdelixOutlookEvents"; break; }
                                        case "Microsoft Word Events": { type = typeof(OBDELIXWordAppEvents); name = "obdelixWordEvents"; break; }
                                        case "Microsoft Excel Events": { type = typeof(OBDELIXExcelAppEvents); name = "obdelixExcelEvents"; break; }
                                        case "Microsoft Project Events": { type = typeof(OBDELIXProjectAppEvents); name = "obdelixProjectEvents"; break; }
                                        case "Microsoft PowerPoint Events": { type = typeof(OBDELIXPowerPointAppEvents); name = "obdelixPowerPointEvents"; break; }
                                        case "Microsoft Visio Events": { type = typeof(OBDELIXVisioAppEvents); name = "obdelixVisioEvents"; break; }
                                        case "Microsoft MapPoint Events": { type = typeof(OBDELIXMapPointAppEvents); name = "obdelixMapPointEvents"; break; }
                                        case "Microsoft Publisher Events": { type = typeof(OBDELIXPublisherAppEvents); name = "obdelixPublisherEvents"; break; }
                                        case "Microsoft FrontPage Events": { type = typeof(OBDELIXFrontPageAppEvents); name = "obdelixFrontPageEvents"; break; }
                                        case "Microsoft Access Events": { type = typeof(OBDELIXAccessAppEvents); name = "obdelixAccessEvents"; break; }
                                    }
                                    
                                    using (DesignerTransaction dt = host.CreateTransaction("Creating new " + eventsForm.ChkBox.Items[u].ToString() + "..."))
                                    {
                                        // The fixed site name is passed to CreateComponent;
                                        // ComponentAdding then checks again that no component with
                                        // the same ClassName exists.
                                        host.CreateComponent(type, name);
                                        dt.Commit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the second cell of item with the host's configured runtime version. The cell shows
        /// "Not Installed" when Globals.IsHostInstalled fails, "Default" when no usable version is
        /// found, or the first non-empty version attribute of a supportedRuntime or requiredRuntime
        /// element in the host's .config file. The method returns the same item, so the caller can
        /// chain it onto the Items.Add call.
        /// </summary>
        private OBDELIXListViewItem GetConfiguration(OBDELIXListViewItem item, string id, string configName)
        {
            string filePath = string.Empty;
            if (Globals.IsHostInstalled(id, ref filePath))
            {
                // "Default" is written first, so a missing file, a parse error or an element
                // without a version all leave it in place.
                item.SubItems[1].Text = "Default";
                // The config file sits next to the path that IsHostInstalled returned, for example
                // a host path under some folder plus "excel.exe.config".
                string appPath = Path.Combine(Path.GetDirectoryName(filePath), configName);
                if (File.Exists(appPath))
                {
                    XmlTextReader tmpReader = null;
                    try
                    {
                        tmpReader = new XmlTextReader(appPath);
                        // With a null resolver, DTDs and external references in the file are not
                        // fetched during parsing.
                        tmpReader.XmlResolver = null;
                        // MoveToContent skips the XML declaration and positions on the root
                        // element, and each further Read followed by MoveToContent steps to the
                        // next content node in document order.
                        tmpReader.MoveToContent();
                        tmpReader.Read();
                        while (!tmpReader.EOF)
                        {
                            tmpReader.Read();
                            tmpReader.MoveToContent();
                            if (tmpReader.NodeType == XmlNodeType.Element)
                            {
                                // The names are compared through CompareOBDELIXStrings against
                                // upper-case literals, and both runtime elements are accepted;
                                // whichever of them appears first with a version wins.
                                if (Globals.CompareOBDELIXStrings(tmpReader.Name, "SUPPORTEDRUNTIME") || Globals.CompareOBDELIXStrings(tmpReader.Name, "REQUIREDRUNTIME"))
                                {
                                    string version = tmpReader["version"];
                                    if (version != null && version != string.Empty)
                                    {
                                        item.SubItems[1].Text = version;
                                        // Stopping at the first match means a later element cannot
                                        // override the value shown.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch 
                    {
                        // do nothing
                    }
                    finally
                    {
                        // Closing in finally releases the file even when the empty catch has
                        // swallowed a parse error.
                        if (tmpReader != null)
                            tmpReader.Close();
                    }
                }
            }
            else
                item.SubItems[1].Text = "Not Installed";
            // Returned unchanged in identity; only the text of SubItems[1] was modified.
            return item;
        }
        /// <summary>
        /// Writes the version chosen in item's second cell into the host's .config file. Any
        /// requiredRuntime element is dropped, the value goes into supportedRuntime, and the text
        /// "DEFAULT" (compared through CompareOBDELIXStrings) means removing the setting. Nothing
        /// happens for a host that IsHostInstalled does not find.
        /// </summary>
        private void SetConfiguration(OBDELIXListViewItem item, string id, string configName)
        {
            string filePath = string.Empty;
            if (Globals.IsHostInstalled(id, ref filePath))
            {
                // This is the cell text after the dialog closed: "Default", a version read by
                // GetConfiguration, or a value picked in the combo column.
                string cbValue = item.SubItems[1].Text;
                // Built the same way as in GetConfiguration, so reading and writing target the
                // same file.
                string appPath = Path.Combine(Path.GetDirectoryName(filePath), configName);
                if (File.Exists(appPath))
                {
                    try
                    {
                        // Loads the app.config file
                        XmlDocument doc = new XmlDocument();
                        XmlTextReader xmlTmp = null;
                        try
                        {
                            // Loading through a reader with a null resolver keeps DTD and external
                            // references unresolved here as well.
                            xmlTmp = new XmlTextReader(appPath);
                            xmlTmp.XmlResolver = null;
                            doc.Load(xmlTmp);
                        }
                        finally
                        {
                            if (xmlTmp != null)
                                xmlTmp.Close();
                        }

                        // gets configuration node
                        XmlNodeList nodes = doc.GetElementsByTagName("configuration");
                        // GetElementsByTagName searches the whole document, so the first
                        // configuration element found anywhere is used; when there is none, the
                        // else branch rewrites the whole file.
                        if (nodes.Count > 0)
                        {
                            XmlNode configNode = nodes[0];
                            // gets Startup node
                            XmlElement elem = configNode["startup"];
                            if (elem != null)
                            {
                                // From here configNode points at startup, and the child lookups by
                                // indexer are exact-name, case-sensitive matches.
                                configNode = elem;
                                // removes requiredRuntime node
                                elem = configNode["requiredRuntime"];
                                // Removing requiredRuntime alone still counts as a change worth
                                // saving, which the default branch further down relies on.
                                bool requiredRuntimeRemoved = elem != null;
                                if (elem != null)
                                    configNode.RemoveChild(elem);
                                // gets supportedRuntime node
                                elem = configNode["supportedRuntime"];
                                if (elem != null)
                                {
                                    // if NOT default value, updates the version
                                    if (!Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                                    {
                                        // For example, with a chosen value X, an existing version
                                        // attribute is overwritten with X, and a supportedRuntime
                                        // element that has no version attribute gets one.
                                        XmlNode tmpAttr = elem.Attributes.GetNamedItem("version");
                                        if (tmpAttr == null)
                                        {
                                            tmpAttr = doc.CreateAttribute("version");
                                            tmpAttr.Value = cbValue;
                                            elem.Attributes.Append(tmpAttr as XmlAttribute);
                                        }
                                        else
                                            tmpAttr.Value = cbValue;
                                    }
                                    else
                                        // if default value, removes supportedRuntime node
                                        configNode.RemoveChild(elem);
                                    // Saved in both branches, because the element was either
                                    // edited or removed.
                                    UpdateConfig(appPath, doc);
                                }
                                else
                                {
                                    // if NOT default value, creates supportedRuntime node
                                    if (!Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                                    { 
                                        // A new supportedRuntime is appended after any existing
                                        // children of startup; in the default case the file is
                                        // saved only when requiredRuntime was removed above, so an
                                        // unchanged file is not rewritten.
                                        XmlNode tmpNode = configNode.AppendChild(doc.CreateElement("supportedRuntime"));
                                        XmlAttribute tmpAttr = doc.CreateAttribute("version");
                                        tmpAttr.Value = cbValue;
                                        tmpNode.Attributes.Append(tmpAttr);
                                        UpdateConfig(appPath, doc);
                                    }
                                    else if (requiredRuntimeRemoved)
                                        UpdateConfig(appPath, doc);
                                }
                            }
                            else
                            {
                                // With no startup element and the default choice there is nothing
                                // to remove, so the file is left untouched.
                                if (!Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                                { 
                                    XmlNode node = configNode.AppendChild(doc.CreateElement("startup"));
                                    node = node.AppendChild(doc.CreateElement("supportedRuntime"));
                                    XmlAttribute attr = doc.CreateAttribute("version");
                                    attr.Value = cbValue;
                                    node.Attributes.Append(attr);
                                    UpdateConfig(appPath, doc);
                                }
                            }
                        }
                        else
                        {
                            // if NOT default value, creates app.config file
                            if (!Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                                CreateNewConfig(appPath, cbValue);
                        }
                    }
                    catch
                    {
                        // if default value, tries to delete the file
                        if (Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                        {
                            // When the file could not be loaded or processed and the choice is
                            // default, the whole file is deleted; a failed delete is ignored.
                            try { File.Delete(appPath); }
                            catch { /* do nothing */ }
                        }
                        else
                            CreateNewConfig(appPath, cbValue);
                    }
                }
                else
                {
                    // if NOT default value, creates app.config file
                    if (!Globals.CompareOBDELIXStrings(cbValue, "DEFAULT"))
                        CreateNewConfig(appPath, cbValue);
                }
            }
        }
        /// <summary>
        /// Writes a fresh UTF-8 indented config file that holds only
        /// configuration/startup/supportedRuntime with the given version. Any existing file at
        /// cfgFile is overwritten, and errors are swallowed.
        /// </summary>
        private void CreateNewConfig(string cfgFile, string version)
        {
            XmlTextWriter xmlCfg = null;
            try
            {
                // The XmlTextWriter constructor creates the file or truncates an existing one
                // before anything is written.
                xmlCfg = new XmlTextWriter(cfgFile, Encoding.UTF8);
                xmlCfg.Formatting = Formatting.Indented; // record formatting
                xmlCfg.WriteStartDocument();
                xmlCfg.WriteStartElement("configuration");
                xmlCfg.WriteStartElement("startup");
                xmlCfg.WriteStartElement("supportedRuntime");
                xmlCfg.WriteAttributeString("version", version);
                xmlCfg.WriteEndElement();
                xmlCfg.WriteEndElement();
                // The three end calls close supportedRuntime, startup and configuration;
                // supportedRuntime has no content, so it is written as a self-closing element.
                xmlCfg.WriteEndElement();
                xmlCfg.Flush();
            }
            catch 
            {
                // do nothing
            }
            finally
            {
                if (xmlCfg != null)
                    xmlCfg.Close();
            }
        }
        /// <summary>
        /// Saves doc over cfgFile as indented UTF-8; errors are swallowed, so callers get no sign
        /// that a save failed.
        /// </summary>
        private void UpdateConfig(string cfgFile, XmlDocument doc)
        {
            XmlTextWriter xmlCfg = null;
            try
            {
                xmlCfg = new XmlTextWriter(cfgFile, Encoding.UTF8);
                xmlCfg.Formatting = Formatting.Indented;
                // WriteTo writes the whole document, including any XML declaration it already
                // contains.
                doc.WriteTo(xmlCfg);
                xmlCfg.Flush();
            }
            catch 
            {
                // do nothing
            }
            finally
            {
                if (xmlCfg != null)
                    xmlCfg.Close();
            }
        }

        /// <summary>
        /// Builds a two-column list of ten host applications, each with its current runtime setting
        /// read by GetConfiguration. After OK, every row is written back through SetConfiguration,
        /// whether or not it was changed.
        /// </summary>
        private void OnVerbHostConfig(object sender, System.EventArgs e)
        {
            IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                OBDELIXHostConfigForm configForm = null;
                try
                {
                    configForm = new OBDELIXHostConfigForm();

                    // column 1
                    OBDELIXListViewColumn col = new OBDELIXListViewColumn("HostName");
                    // The first column shows plain text and is not editable.
                    col.ActivatedEmbeddedType = OBDELIXListViewActivatedEmbeddedTypes.None;
                    col.Text = "Host Name";
                    col.Width = 125;
                    configForm.HostList.Columns.Add(col);

                    // column 2
                    col = new OBDELIXListViewColumn("HostConfig");
                    // The second column uses an embedded combo box, which is how the user changes
                    // the value that SetConfiguration reads later.
                    col.ActivatedEmbeddedType = OBDELIXListViewActivatedEmbeddedTypes.ComboBox;
                    col.Text = "Host Config";
                    col.TextAlignment = ContentAlignment.MiddleCenter;
                    col.Width = 125;
                    configForm.HostList.Columns.Add(col);

                    // items
                    OBDELIXListViewItem item1 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Excel"), "{00020813-0000-0000-C000-000000000046}", "excel.exe.config");
                    // Each row pairs a label with an id for Globals.IsHostInstalled and a config
                    // file name; the same pair is repeated in the SetConfiguration calls below, so
                    // both lists must be changed together.
                    OBDELIXListViewItem item2 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Word"), "{00020905-0000-0000-C000-000000000046}", "winword.exe.config");
                    OBDELIXListViewItem item3 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Outlook"), "{00062FFF-0000-0000-C000-000000000046}", "outlook.exe.config");
                    OBDELIXListViewItem item4 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft PowerPoint"), "{91493440-5A91-11CF-8700-00AA0060263B}", "powerpnt.exe.config");
                    OBDELIXListViewItem item5 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Access"), "{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}", "msaccess.exe.config");
                    OBDELIXListViewItem item6 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Project"), "{A7107640-94DF-1068-855E-00DD01075445}", "winproj.exe.config");
                    OBDELIXListViewItem item7 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft FrontPage"), "{3824BCD5-7042-11CE-8E17-0020AF9F9648}", "frontpage.exe.config");
                    OBDELIXListViewItem item8 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft MapPoint"), "{15A40120-24D2-4FDB-8155-5F65FCE7017F}", "mappoint.exe.config");
                    OBDELIXListViewItem item9 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Visio"), "{00021A98-0000-0000-C000-000000000046}", "visio.exe.config");
                    OBDELIXListViewItem item10 = GetConfiguration(configForm.HostList.Items.Add(" Microsoft Publisher"), "{0002123C-0000-0000-C000-000000000046}", "mspub.exe.config");

                    // On cancel nothing is written, and any edits made in the list are discarded
                    // with the form.
                    if (configForm.ShowDialog() == DialogResult.OK)
                    {
                        // Rows are written back even when they were not edited; for a row that
                        // GetConfiguration filled from requiredRuntime, this turns that element
                        // into supportedRuntime with the same version.
                        SetConfiguration(item1, "{00020813-0000-0000-C000-000000000046}", "excel.exe.config");
                        SetConfiguration(item2, "{00020905-0000-0000-C000-000000000046}", "winword.exe.config");
                        SetConfiguration(item3, "{00062FFF-0000-0000-C000-000000000046}", "outlook.exe.config");
                        SetConfiguration(item4, "{91493440-5A91-11CF-8700-00AA0060263B}", "powerpnt.exe.config");
                        SetConfiguration(item5, "{4AFFC9A0-5F99-101B-AF4E-00AA003F0F07}", "msaccess.exe.config");
                        SetConfiguration(item6, "{A7107640-94DF-1068-855E-00DD01075445}", "winproj.exe.config");
                        SetConfiguration(item7, "{3824BCD5-7042-11CE-8E17-0020AF9F9648}", "frontpage.exe.config");
                        SetConfiguration(item8, "{15A40120-24D2-4FDB-8155-5F65FCE7017F}", "mappoint.exe.config");
                        SetConfiguration(item9, "{00021A98-0000-0000-C000-000000000046}", "visio.exe.config");
                        SetConfiguration(item10, "{0002123C-0000-0000-C000-000000000046}", "mspub.exe.config");
                    }
                }
                finally
                {
                    // The form is disposed in finally because it is not in a using block and an
                    // exception while reading or writing could otherwise leave it undisposed.
                    if (configForm != null)
                        configForm.Dispose();
                }
            }
        }
    
        /// <summary>
        /// Returns the raw integer from the DTTools IsRegistered call; OnVerbAbout maps 0 and 1 to
        /// its status text, and the constructor refuses 2. It throws when the ProgID is not
        /// registered.
        /// </summary>
        private int IsRegistered()
        {
            int result = 0;
            Type type = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);

            if (type == null)
                throw new Exception("Class DTTools is not registered.");

            object dtTools = Activator.CreateInstance(type);
            result = Convert.ToInt32(dtTools.GetType().InvokeMember(
                "IsRegistered",
                BindingFlags.InvokeMethod,
                null,
                dtTools,
                null
                ));
            Globals.ReleaseComObject(dtTools);
            dtTools = null;
            
            return result;
        }

        /// <summary>
        /// Invokes the global menu command with the fixed command set Guid and id 256 through the
        /// site's menu command service, and reports a missing command or any exception in a message
        /// box.
        /// </summary>
        private void OnVerbRegister(object sender, System.EventArgs e)
        {
            try
            {
                IMenuCommandService menuService = 
                    (IMenuCommandService)instance.Site.GetService(typeof(IMenuCommandService));
                if (menuService != null)
                {
                    // GlobalInvoke returns false when no handler is registered for that command
                    // id, which triggers the message below.
                    if (!menuService.GlobalInvoke(new CommandID(new Guid("{B0FCCA2D-C6A2-4f0c-B066-B63B5BD84BE1}"), 256)))
                        MessageBox.Show("Command 'Build.RegisterAddin' is not found.", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same as OnVerbRegister, but with command id 257 and its own error text.
        /// </summary>
        private void OnVerbUnregister(object sender, System.EventArgs e)
        {
            try
            {
                IMenuCommandService menuService =
                    (IMenuCommandService)instance.Site.GetService(typeof(IMenuCommandService));
                if (menuService != null)
                {
                    if (!menuService.GlobalInvoke(new CommandID(new Guid("{B0FCCA2D-C6A2-4f0c-B066-B63B5BD84BE1}"), 257)))
                        MessageBox.Show("Command 'Build.UnregisterAddin' is not found.", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private string BuildFullPath(string fullName)
        {
            string result = string.Empty;
            string[] buffer;

            // Spaces are stripped first so that the split parts and the key=value pieces need no
            // trimming.
            fullName = fullName.Replace(" ", string.Empty);

            buffer = fullName.Split(new char[] {','});
            // GetFullPath resolves the ".." so that the result is an absolute path next to the
            // system folder.
            result = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "..\\assembly\\GAC_32"));
            result = Path.Combine(result, buffer[0]);
            // The folder name joins the text after '=' in the Version part and the text after '='
            // in the PublicKeyToken part with a double underscore.
            result = Path.Combine(result,
                buffer[1].Split(new char[] { '=' })[1] + "__" +
                buffer[3].Split(new char[] { '=' })[1]);
            result = Path.Combine(result, buffer[0] + ".dll");

            return result;
        }
        
        /// <summary>
        /// Adds a new external component for your add-in.
        /// </summary>
        protected void OnVerbCommandsEx(object sender, System.EventArgs e)
        {
            // The clicked verb's text is the key into commands, so it must match the registry
            // command subkey name exactly.
            DesignerVerb dv = sender as DesignerVerb;
            string verbName = dv.Text;
            // The value has the form "assemblyName:typeName", built in the Verbs getter; a missing
            // entry makes the verb do nothing.
            string componentType = (string)commands[verbName];
            if (componentType != null && componentType != string.Empty)
            {
                IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

                if (host != null)
                {
                    try
                    {
                        // The DTE is looked up again here because a project reference has to be
                        // added to the active project before the component is created.
                        GetDTE();
                        if (DTEObj == null)
                            throw new ApplicationException("Error: The active process of Visual Studio is not found.");
                        object active = null;
                        // The part before ':' is passed to Assembly.Load, so the registry's parent
                        // subkey name must be a loadable assembly name.
                        Assembly assembly = Assembly.Load(componentType.Split(new char[] { ':' })[0]);
                        Array activeProjects = dteObj.GetType().InvokeMember(
                            "ActiveSolutionProjects", BindingFlags.GetProperty, null, dteObj, null) as Array;
                        if (activeProjects.Length == 0) return;
                        try
                        {
                            active = activeProjects.GetValue(0);
                            try
                            {
                                // The project's Object property exposes the References collection;
                                // any failure here, such as a project type without it, is ignored
                                // and creation goes ahead.
                                object objProj = active.GetType().InvokeMember(
                                    "Object", BindingFlags.GetProperty, null, active, null);

                                object referencesObj = objProj.GetType().InvokeMember(
                                    "References", BindingFlags.GetProperty, null, objProj, null);
                                // The reference is added by the loaded assembly's Location, so the
                                // project points at the file that was loaded.
                                referencesObj.GetType().InvokeMember(
                                    "Add", BindingFlags.InvokeMethod, null, referencesObj, new object[] { assembly.Location });
                            }
                            catch
                            {
                                // do nothing
                            }
                            // Creation is wrapped in a transaction so that it forms one undo step.
                            using (DesignerTransaction dt = host.CreateTransaction("Creating a new external component..."))
                            {
                                // The part after ':' is the type name, looked up
                                // case-insensitively; this instance is used only to obtain the
                                // runtime type.
                                object extern_obj = assembly.CreateInstance(componentType.Split(new char[] { ':' })[1], true);

                                // The host builds and sites its own component of that type, and
                                // that component is the one selected below.
                                IComponent extern_cmpObj = host.CreateComponent(extern_obj.GetType());

                                dt.Commit();
                                ISelectionService iState = this.GetService(typeof(ISelectionService)) as ISelectionService;
                                if (iState != null)
                                    iState.SetSelectedComponents(new IComponent[] { extern_cmpObj });
                            }
                        }
                        finally
                        {
                            if (active != null)
                                Globals.ReleaseComObject(active);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures from loading, creating or the DTE lookup are shown in a message
                        // box that uses the exception's Source as the caption.
                        MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the About form with a status taken from IsRegistered; when IsRegistered throws,
        /// the form is disposed by the using block and the exception propagates.
        /// </summary>
        protected void OnVerbAbout(object sender, System.EventArgs e)
        {
            using (About form = new About())
            {
                if (form != null)
                {
                    int regState = IsRegistered();
                    // 0 maps to "Registered" and 1 to "Trial"; any other value leaves Status as
                    // the form set it.
                    if (regState == 0) form.Status = "Registered"; else if (regState == 1) form.Status = "Trial";
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the InstallRoot registry value joined with a folder named after the running CLR
        /// version, or an empty string when the key is missing or reading it fails.
        /// </summary>
        private string GetFrameworkPath()
        {
            string frameworkDirectory = string.Empty;
            RegistryKey dotNETPathKey = null;
            try
            {
                dotNETPathKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\.NETFramework", false);
                if (dotNETPathKey != null)
                {
                    string commonDir = (string)dotNETPathKey.GetValue("InstallRoot", "");
                    // For example, a runtime with Major 1, Minor 2 and Build 3 gives the subfolder
                    // "v1.2.3".
                    string subFolder = "v" + System.Environment.Version.Major.ToString() + "." + System.Environment.Version.Minor.ToString() + "." + System.Environment.Version.Build.ToString();
                    frameworkDirectory = Path.Combine(commonDir, subFolder);
                    dotNETPathKey.Close();
                }
            }
            catch
            {
                if (dotNETPathKey != null)
                    dotNETPathKey.Close();
            }
            return frameworkDirectory;
        }
        /// <summary>
        /// Handler for the ComponentChanging event.
        /// </summary>
        protected virtual void ComponentPropertyChanging(object sender, System.ComponentModel.Design.ComponentChangingEventArgs e)
        { 
            // Refuses a ModuleProgID or PageProgID edit that would duplicate a ProgID already
            // present in the module's Modules or FolderPages. The exception raised here propagates
            // out of the changing notification before the new value is applied.
            if (e.Member != null)
            {
                if (e.Component is OBDELIXAddinAdditionalModuleItem)
                {
                    if (Globals.CompareOBDELIXStrings(e.Member.Name, "ModuleProgID"))
                    {
                        OBDELIXProgIdEditor progIdEditor = null;
                        OBDELIXForCheckingPurposesConverter cnvrt = null;
                        try
                        {
                            // The pending value is not in the event arguments, so it is read from
                            // the property's editor or converter, which store the value being
                            // committed in NewValue.
                            progIdEditor = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].GetEditor(typeof(UITypeEditor)) as OBDELIXProgIdEditor;
                            cnvrt = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].Converter as OBDELIXForCheckingPurposesConverter;
                            string value = string.Empty;
                            if (progIdEditor != null)
                                value = progIdEditor.NewValue;
                            // The editor value takes precedence; the converter is consulted only
                            // when the editor holds nothing, for example when the text was typed
                            // into the grid.
                            if (value == string.Empty && cnvrt != null)
                                value = cnvrt.NewValue;
                            // Keeping the same ProgID skips the scan, so an item does not collide
                            // with itself; for example, with "A" and "B" present, changing "A" to
                            // "B" throws, while re-entering "A" passes.
                            if (value != string.Empty && !Globals.CompareOBDELIXStrings((e.Component as OBDELIXAddinAdditionalModuleItem).ModuleProgID, value))
                            {
                                OBDELIXAddinAdditionalModuleItem item;
                                for (int i = 0; i < instance.Modules.Count; i++)
                                {
                                    item = instance.Modules[i];
                                    if (Globals.CompareOBDELIXStrings(item.ModuleProgID, value))
                                        throw new ApplicationException("An item with the '" + value + "' ProgID was already added to the collection.");
                                }
                            }
                        }
                        finally
                        {
                            // NewValue is cleared even when the duplicate check throws, so a stale
                            // value cannot affect the next edit.
                            if (progIdEditor != null)
                                progIdEditor.NewValue = string.Empty;
                            if (cnvrt != null)
                                cnvrt.NewValue = string.Empty;
                        }
                    }
                }
                else if (e.Component is OBDELIXOlFolderPage)
                {
                    // Same rule as above, applied to folder pages and their PageProgID.
                    if (Globals.CompareOBDELIXStrings(e.Member.Name, "PageProgID"))
                    {
                        OBDELIXProgIdEditor progIdEditor = null;
                        OBDELIXForCheckingPurposesConverter cnvrt = null;
                        try
                        {
                            progIdEditor = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].GetEditor(typeof(UITypeEditor)) as OBDELIXProgIdEditor;
                            cnvrt = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].Converter as OBDELIXForCheckingPurposesConverter;
                            string value = string.Empty;
                            if (progIdEditor != null)
                                value = progIdEditor.NewValue;
                            if (value == string.Empty && cnvrt != null)
                                value = cnvrt.NewValue;
                            if (value != string.Empty && !Globals.CompareOBDELIXStrings((e.Component as OBDELIXOlFolderPage).PageProgID, value))
                            {
                                OBDELIXOlFolderPage item;
                                for (int i = 0; i < instance.FolderPages.Count; i++)
                                {
                                    item = instance.FolderPages[i];
                                    if (Globals.CompareOBDELIXStrings(item.PageProgID, value))
                                        throw new ApplicationException("An item with the '" + value + "' ProgID was already added to the collection.");
                                }
                            }
                        }
                        finally
                        {
                            if (progIdEditor != null)
                                progIdEditor.NewValue = string.Empty;
                            if (cnvrt != null)
                                cnvrt.NewValue = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the ComponentChanged event.
        /// </summary>
        protected virtual void ComponentPropertyChanged(object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
        {
            // Resets button image indexes that fell out of range after an image list changed. A
            // change to the module's Images property checks buttons that use the module list; a
            // change on an ImageList component checks the buttons that draw from that list.
            if (instance.Equals(e.Component) && Globals.CompareOBDELIXStrings(e.Member.Name, "Images"))
            {
                OBDELIXCommandBarButton btn;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    IComponent cmp = instance.Container.Components[i];
                    if (cmp is OBDELIXCommandBarButton)
                    {
                        btn = cmp as OBDELIXCommandBarButton;
                        if (btn.ImageList == null)
                        {
                            // With a null new list every such button is reset; otherwise, for
                            // example, a list of 3 images resets Image 5 to -1 and keeps Image 2.
                            if (e.NewValue == null || btn.Image >= (e.NewValue as ImageList).Images.Count)
                                btn.Image = -1;
                        }
                    }
                }
            }
            else if (e.Component is ImageList)
            {
                OBDELIXCommandBarButton btn;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    IComponent cmp = instance.Container.Components[i];
                    if (cmp is OBDELIXCommandBarButton)
                    {
                        btn = cmp as OBDELIXCommandBarButton;
                        if (btn.ImageList == null)
                        {
                            // A button without its own list is affected only when the changed
                            // ImageList is the module's Images.
                            if (e.Component.Equals(instance.Images) && btn.Image >= (e.Component as ImageList).Images.Count)
                                btn.Image = -1;
                        }
                        else
                        {
                            // A button with its own list is checked only against that list's new
                            // count.
                            if (e.Component.Equals(btn.ImageList) && btn.Image >= btn.ImageList.Images.Count)
                                btn.Image = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the ComponentRemoving event.
        /// </summary>
        protected virtual void ComponentRemoving(object sender, System.ComponentModel.Design.ComponentEventArgs e)
        {
            // Before an ImageList is removed, clears every reference to it: buttons using the
            // module list get Image -1, buttons with their own list lose that list, and advanced
            // controls whose Control is the list lose it.
            bool hasChanged = false;
            if (e.Component is ImageList)
            {
                OBDELIXCommandBarButton btn;
                OBDELIXCommandBarAdvancedControl aC;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    IComponent cmp = instance.Container.Components[i];
                    if (cmp is OBDELIXCommandBarButton)
                    {
                        btn = cmp as OBDELIXCommandBarButton;
                        if (btn.ImageList == null)
                        {
                            // hasChanged is set only here, so the module's Images is cleared only
                            // when at least one button without its own list existed.
                            if (e.Component.Equals(instance.Images))
                            {
                                hasChanged = true;
                                btn.Image = -1;
                            }
                        }
                        else
                        {
                            // Only the ImageList reference is cleared here; the button's Image
                            // index is left as it was.
                            if (e.Component.Equals(btn.ImageList))
                                btn.ImageList = null;
                        }
                    }
                    else if (cmp is OBDELIXCommandBarAdvancedControl)
                    {
                        aC = cmp as OBDELIXCommandBarAdvancedControl;
                        // The null check comes before Equals, so controls without a Control are
                        // skipped.
                        if (aC.Control != null && e.Component.Equals(aC.Control))
                            aC.Control = null;
                    }
                }
            }
            
            // Clearing the module's Images property happens after the loop, once every button has
            // been updated.
            if (hasChanged)
                instance.Images = null;
        }

        /// <summary>
        /// Handler for the ComponentAdding event.
        /// </summary>
        protected virtual void ComponentAdding(object sender, System.ComponentModel.Design.ComponentEventArgs e)
        {
            // Throwing from ComponentAdding cancels the add. This is how at most one
            // application-events component per ClassName is kept in the container. Name matching
            // goes through CompareOBDELIXStrings, the same comparison used elsewhere for these
            // names.
            if (e.Component is OBDELIXBaseAppEvents)
            {
                IComponent component;
                int appEventsCount = 0;
                string cName = (e.Component as OBDELIXBaseAppEvents).ClassName;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    component = instance.Container.Components[i];
                    if ((component is OBDELIXBaseAppEvents) && Globals.CompareOBDELIXStrings(
                        cName, (component as OBDELIXBaseAppEvents).ClassName))
                       appEventsCount++;
                }
                if (appEventsCount > 0)
                    throw new Exception("This components is already added.");
            }
            else if (e.Component is OBDELIXAbstractControlAdapter)
            {
                IComponent component;
                int hostCntrlTypeCount = 0;
                // Host adapters follow the same rule: at most one adapter per GetHostType value,
                // enforced by throwing before the new one is added.
                OBDELIXOfficeHostApp cntrlType = (e.Component as OBDELIXAbstractControlAdapter).GetHostType();
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    component = instance.Container.Components[i];
                    if ((component is OBDELIXAbstractControlAdapter) && cntrlType == (component as OBDELIXAbstractControlAdapter).GetHostType())
                        hostCntrlTypeCount++;
                }
                // The component being added is not yet in the container, so any count above 0
                // means another adapter for that host type already exists.
                if (hostCntrlTypeCount > 0)
                    throw new Exception("This type of the host adapters is already added.");
            }
        }

        /// <summary>
        /// Handler for the ComponentAdded event.
        /// </summary>
        protected virtual void ComponentAdded(object sender, System.ComponentModel.Design.ComponentEventArgs e)
        {
            // Gives a freshly added command bar or control a new Guid tag when its tag matches
            // another one in the container, as happens when a component is copied with its
            // properties; the method stops after the first clash.
            IComponent component;
            if (e.Component is OBDELIXCommandBar)
            {
                OBDELIXCommandBar commandBar = e.Component as OBDELIXCommandBar;
                string value = commandBar.CommandBarTag;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    component = instance.Container.Components[i];
                    if ((component is OBDELIXCommandBar) && !component.Equals(commandBar) && Globals.CompareOBDELIXStrings(value, (component as OBDELIXCommandBar).CommandBarTag))
                    {
                        // A re-tagged command bar also takes its new site name as CommandBarName,
                        // so the copy does not keep the original's name.
                        commandBar.CommandBarTag = Guid.NewGuid().ToString();
                        commandBar.CommandBarName = commandBar.Site.Name;
                        return;
                    }
                }
            }
            else if (e.Component is OBDELIXCommandBarControl)
            {
                OBDELIXCommandBarControl btn = e.Component as OBDELIXCommandBarControl;
                string value = btn.ControlTag;
                for (int i = 0; i < instance.Container.Components.Count; i++)
                {
                    component = instance.Container.Components[i];
                    if ((component is OBDELIXCommandBarControl) && !component.Equals(btn) && Globals.CompareOBDELIXStrings(value, (component as OBDELIXCommandBarControl).ControlTag))
                    {
                        // Controls only get a new ControlTag; their other properties stay as
                        // copied.
                        btn.ControlTag = Guid.NewGuid().ToString();
                        return;
                    }
                }
            }
        }

		/// <summary>
		/// Release all the resources used by the Designer.
		/// </summary>
		/// <param name="disposing">If true, release both managed and native resources</param>
		protected override void Dispose(bool disposing)
		{
			// The handlers are detached only on the disposing path, before base.Dispose releases
			// the designer itself.
			if (disposing)
			{
				if (this.iComponentChangeService != null)
				{
                    // Removing a new delegate with the same target and method detaches the one
                    // attached in Initialize, so all five here must match those five.
                    iComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ComponentPropertyChanged);
                    iComponentChangeService.ComponentChanging -= new ComponentChangingEventHandler(ComponentPropertyChanging);
                    iComponentChangeService.ComponentAdding -= new ComponentEventHandler(ComponentAdding);
                    iComponentChangeService.ComponentAdded -= new ComponentEventHandler(ComponentAdded);
                    iComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentRemoving);
				}
			}
			base.Dispose(disposing);
		}
    }
}
