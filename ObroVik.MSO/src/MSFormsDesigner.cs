/*
 * Gives design-time actions for a document module by driving Visual Studio late-bound through
 * DTEObj. It lists, adds and removes project items in the first active solution project, and adds
 * form controls to the designer surface. Every DTE collection or item it fetches is passed to
 * Globals.ReleaseComObject once used, mostly in finally blocks. Initialize keeps the designed
 * component in instance, which the scan methods read later. The verb handlers get a control type
 * name from a registered COM helper, create that component inside a designer transaction and
 * select it. The scan methods call GetDTE first, while AddDocument and ExcludeDocument use DTEObj
 * as already set.
 */
namespace ObroVik.MSO
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;

    /// <summary>
    /// Design-time designer for an OBDELIXDocumentModule. It reaches Visual Studio only through
    /// late-bound DTE calls, so every COM object it takes from a DTE collection is released in a
    /// finally block.
    /// </summary>
    internal class MSFormsDesigner : AddinContainerDesigner
    {
        /// <summary>
        /// Set by Initialize, and stays null when the designed component is not an
        /// OBDELIXDocumentModule.
        /// </summary>
        private OBDELIXDocumentModule instance = null;
        private string itemFullName = string.Empty;
        public MSFormsDesigner()
        {
        }

        /// <summary>
        /// Walks a project tree recursively and adds to listBox the file name of each item whose
        /// extension matches documentExt or templateExt. Items that do not match are treated as
        /// containers, and their own ProjectItems are walked. Matching items are not descended
        /// into. The list box is only appended to, never cleared here.
        /// </summary>
        private void ProcessItems(object rootObj, ListBox listBox, string documentExt, string templateExt)
        {
            object items = null;
            try
            {
                // rootObj may be a project or a project item, and either one is asked for
                // ProjectItems by name through reflection.
                items = rootObj.GetType().InvokeMember("ProjectItems", BindingFlags.GetProperty, null, rootObj, null);
                int itemsCount = Convert.ToInt32(items.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, items, null));
                // DTE collections are indexed from 1, so the loop runs from 1 to Count inclusive.
                // A Count of 0 means the body never runs.
                for (int i = 1; i <= itemsCount; i++)
                {
                    object item = null;
                    string itemName;
                    try
                    {
                        item = items.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, items, new object[] { i });
                        itemName = Convert.ToString(item.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, item, null));
                        // GetExtension keeps the leading dot, so "Book1.xlsx" yields ".xlsx". That
                        // dotted form is what CompareOBDELIXStrings receives along with each
                        // extension argument.
                        if ((Globals.CompareOBDELIXStrings(System.IO.Path.GetExtension(itemName), templateExt)) ||
                            (Globals.CompareOBDELIXStrings(System.IO.Path.GetExtension(itemName), documentExt)))
                        {
                            listBox.Items.Add(System.IO.Path.GetFileName(itemName));
                        }
                        else
                        {
                            // Recursion depth follows the folder nesting of the project, and each
                            // level holds its own items collection until its loop ends.
                            ProcessItems(item, listBox, documentExt, templateExt);
                        }
                    }
                    finally
                    {
                        // Runs even when the name check or the recursive walk throws, so a fetched
                        // item is released once on either path.
                        if (item != null)
                        {
                            Globals.ReleaseComObject(item);
                        }
                    }
                }
            }
            finally
            {
                if (items != null)
                {
                    Globals.ReleaseComObject(items);
                }
            }
        }

        /// <summary>
        /// Returns null in this class. Because it is virtual, a derived designer can supply its own
        /// lookup of docFullName within collection.
        /// </summary>
        internal virtual object FindDocument(object collection, string docFullName)
        {
            return null;
        }

        /// <summary>
        /// Fills listBox with matching documents from the first active solution project. It throws
        /// when no Visual Studio process is available and returns without change when no project is
        /// active.
        /// </summary>
        public void ScanDocuments(ListBox listBox, string documentExt, string templateExt)
        {
            object activeProject = null;
            Array activeSolutionProjects;
            GetDTE();
            // GetDTE is expected to set DTEObj, and a null value here means no running Visual
            // Studio instance was reached.
            if (DTEObj == null)
            {
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            }
            // ActiveSolutionProjects is read as an array, and only its first element is scanned.
            activeSolutionProjects = DTEObj.GetType().InvokeMember("ActiveSolutionProjects", BindingFlags.GetProperty, null, DTEObj, null) as Array;
            if (activeSolutionProjects.Length == 0)
            {
                return;
            }
            try
            {
                // BeginUpdate holds off redrawing while many items are added. The matching
                // EndUpdate is in the finally block, so the list box redraws again even when a COM
                // call throws.
                listBox.BeginUpdate();
                activeProject = activeSolutionProjects.GetValue(0);
                this.ProcessItems(activeProject, listBox, documentExt, templateExt);
            }
            finally
            {
                listBox.EndUpdate();
                if (activeProject != null)
                {
                    Globals.ReleaseComObject(activeProject);
                }
            }
        }

        public virtual void ScanMSFormsControls(ListBox listBox, ADXMSFormsControl control)
        {
            GetDTE();
            if (DTEObj == null)
            {
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            }
            // Depends on Initialize having set instance. If the component was not an
            // OBDELIXDocumentModule, instance is null and this call throws.
            GetFullItemName(instance.GetDocumentName());
        }

        /// <summary>
        /// Follows the same sequence as ScanMSFormsControls: make sure DTE is available, then
        /// resolve the full item name of the document held by instance.
        /// </summary>
        public virtual void ScanProperties(ListBox listBox, string documentName, ArrayList values)
        {
            GetDTE();
            if (DTEObj == null)
            {
                throw new ApplicationException("Error: The active process of Visual Studio is not found.");
            }
            GetFullItemName(instance.GetDocumentName());
        }

        /// <summary>
        /// Searches the project tree for items whose file name equals itemName and calls Remove on
        /// them. Within one collection it stops at the first direct match. Every non-matching item
        /// visited before that match is searched recursively, so matches in several folders can be
        /// removed in one call.
        /// </summary>
        private void RemoveItem(object rootObj, string itemName)
        {
            object items = null;
            try
            {
                items = rootObj.GetType().InvokeMember("ProjectItems", BindingFlags.GetProperty, null, rootObj, null);
                int itemsCount = Convert.ToInt32(items.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, items, null));
                for (int i = 1; i <= itemsCount; i++)
                {
                    object item = null;
                    string curItemName;
                    try
                    {
                        item = items.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, items, new object[] { i });
                        curItemName = Convert.ToString(item.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, item, null));
                        // Only the file name part of the item's name is compared, so an item named
                        // "Book1.xlsx" matches an itemName of "Book1.xlsx".
                        if (Globals.CompareOBDELIXStrings(System.IO.Path.GetFileName(curItemName), itemName))
                        {
                            // Remove shrinks this collection, so the loop breaks at once rather
                            // than keep using the itemsCount read before the removal.
                            item.GetType().InvokeMember("Remove", BindingFlags.InvokeMethod, null, item, null);
                            break;
                        }
                        else
                        {
                            // A non-matching item is searched as a possible container of the
                            // wanted item.
                            RemoveItem(item, itemName);
                        }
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
                if (items != null)
                {
                    Globals.ReleaseComObject(items);
                }
            }
        }

        /// <summary>
        /// Puts fileName into the first active solution project, replacing an item with the same
        /// file name, and returns the bare file name. It returns an empty string when no project is
        /// active. It uses DTEObj as set by an earlier GetDTE call and does not call GetDTE itself.
        /// </summary>
        public string AddDocument(string fileName)
        {
            object activeProject = null;
            object addedItem = null;
            object projectItems = null;
            Array activeSolutionProjects;
            string result;
            try
            {
                activeSolutionProjects = DTEObj.GetType().InvokeMember("ActiveSolutionProjects", BindingFlags.GetProperty, null, DTEObj, null) as Array;
                if (activeSolutionProjects.Length == 0)
                {
                    result = string.Empty;
                    return result;
                }
                activeProject = activeSolutionProjects.GetValue(0);
                // Removing first means that re-adding "Docs\Book1.xlsx" drops an existing
                // "Book1.xlsx" item before the new one is added.
                RemoveItem(activeProject, System.IO.Path.GetFileName(fileName));
                projectItems = activeProject.GetType().InvokeMember("ProjectItems", BindingFlags.GetProperty, null, activeProject, null);
                // The item returned by AddFromFile is kept only so it can be released in the
                // finally block.
                addedItem = projectItems.GetType().InvokeMember("AddFromFile", BindingFlags.InvokeMethod, null, projectItems, new object[] { fileName });
                // For "Docs\Book1.xlsx" the result is "Book1.xlsx", with the directory dropped.
                result = System.IO.Path.GetFileName(fileName);
            }
            finally
            {
                // Releases run in reverse order of acquisition: the added item, then the items
                // collection, then the project. Any of them may still be null if an earlier call
                // threw.
                if (addedItem != null)
                {
                    Globals.ReleaseComObject(addedItem);
                }
                if (projectItems != null)
                {
                    Globals.ReleaseComObject(projectItems);
                }
                if (activeProject != null)
                {
                    Globals.ReleaseComObject(activeProject);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the project item named like fileName from the first active solution project and
        /// does nothing when no project is active. Like AddDocument, it depends on DTEObj already
        /// being set.
        /// </summary>
        public void ExcludeDocument(string fileName)
        {
            object activeProject = null;
            Array activeSolutionProjects = DTEObj.GetType().InvokeMember("ActiveSolutionProjects", BindingFlags.GetProperty, null, DTEObj, null) as Array;
            if (activeSolutionProjects.Length == 0)
            {
                return;
            }
            try
            {
                activeProject = activeSolutionProjects.GetValue(0);
                // Only the file name part of fileName is passed, so "Docs\Book1.xlsx" matches an
                // item named "Book1.xlsx" in any folder the search reaches.
                RemoveItem(activeProject, System.IO.Path.GetFileName(fileName));
            }
            finally
            {
                if (activeProject != null)
                {
                    Globals.ReleaseComObject(activeProject);
                }
            }
        }

        public override void Initialize(IComponent component)
        {
            // The as cast leaves instance null for any other component type instead of throwing.
            // It is assigned before the base designer is initialized.
            this.instance = component as OBDELIXDocumentModule;
            base.Initialize(component);
        }

        /// <summary>
        /// Creates a new OBDELIXUtils.DTTools COM object on every call and releases it straight away.
        /// The returned string is passed to IDesignerHost.GetType, so it must be a type name the
        /// host can resolve.
        /// </summary>
        private string GetTypeName(int index)
        {
            string result = "";
            // Passing false makes GetTypeFromProgID return null instead of throwing when the
            // ProgID is not registered. The next check turns that null into an exception.
            Type objType = Type.GetTypeFromProgID("OBDELIXUtils.DTTools", false);
            if (objType == null)
            {
                throw new Exception("Class DTTools is not registered.");
            }
            object objInstance = Activator.CreateInstance(objType);
            // The index is passed through unchanged and the reply is converted to a string. Each
            // verb handler uses its own index.
            result = Convert.ToString(objInstance.GetType().InvokeMember("GetTypeName", BindingFlags.InvokeMethod, null, objInstance, new object[] { index }));
            Globals.ReleaseComObject(objInstance);
            objInstance = null;
            return result;
        }

        /// <summary>
        /// Ends every running process whose name equals processName. GetProcessesByName expects the
        /// name without an extension, and an empty result makes the loop do nothing.
        /// </summary>
        public void KillProcess(string processName)
        {
            Process[] allProc = Process.GetProcessesByName(processName);
            for (int i = 0; i < allProc.Length; i++)
            {
                // A failure for one process is swallowed so the remaining ones are still handled.
                // Such a failure can come from the process exiting between the check and Kill, or
                // from access being refused.
                try
                {
                    // HasExited skips processes that have already ended. After Kill, Close frees
                    // the Process object's resources.
                    if (!allProc[i].HasExited)
                    {
                        allProc[i].Kill();
                        allProc[i].Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the control picker and sends the first selected entry to the matching add verb. A
        /// cancelled dialog, an empty selection or an index outside 0 to 10 adds nothing.
        /// </summary>
        protected void OnVerbAddMSFormsControl(object sender, EventArgs e)
        {
            ADXMSFormsControlsForm frm = null;
            try
            {
                frm = new ADXMSFormsControlsForm();
                if (frm.ShowDialog() == DialogResult.OK && frm.ControlsView.SelectedIndices.Count > 0)
                {
                    // The switch ties list position to control kind, for example position 0 adds a
                    // command button and 9 a text box. The picker's entries must stay in this
                    // order.
                    switch (frm.ControlsView.SelectedIndices[0])
                    {
                        case 0:
                            this.OnVerbAddCommandButton(this, EventArgs.Empty);
                            break;
                        case 1:
                            this.OnVerbAddCheckBox(this, EventArgs.Empty);
                            break;
                        case 2:
                            this.OnVerbAddComboBox(this, EventArgs.Empty);
                            break;
                        case 3:
                            this.OnVerbAddImage(this, EventArgs.Empty);
                            break;
                        case 4:
                            this.OnVerbAddLabel(this, EventArgs.Empty);
                            break;
                        case 5:
                            this.OnVerbAddListBox(this, EventArgs.Empty);
                            break;
                        case 6:
                            this.OnVerbAddOptionButton(this, EventArgs.Empty);
                            break;
                        case 7:
                            this.OnVerbAddScrollBar(this, EventArgs.Empty);
                            break;
                        case 8:
                            this.OnVerbAddSpinButton(this, EventArgs.Empty);
                            break;
                        case 9:
                            this.OnVerbAddTextBox(this, EventArgs.Empty);
                            break;
                        case 10:
                            this.OnVerbAddToggleButton(this, EventArgs.Empty);
                            break;
                    }
                }
            }
            finally
            {
                if (frm != null)
                {
                    // Disposed in finally, so the form is cleaned up whether or not a verb throws.
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds a check box component to the designer using the type name from GetTypeName(17),
        /// then selects it. Nothing happens when the host service or the resolved type is missing.
        /// </summary>
        protected void OnVerbAddCheckBox(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                // host.GetType returns null for a name it cannot resolve, which skips the rest. A
                // GetTypeName failure instead throws out of the verb.
                Type viewType = host.GetType(GetTypeName(17));
                if (viewType != null)
                {
                    // The transaction makes creation a single undoable step. If CreateComponent
                    // throws, leaving the using block without Commit cancels the transaction.
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsCheckBox..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        // The commit comes right after creation and before selection, so the undo
                        // unit holds only the new component.
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            // Makes the newly created component the current designer selection.
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a combo box using the type name from GetTypeName(16), with the same transaction and
        /// selection steps as the check box verb.
        /// </summary>
        protected void OnVerbAddComboBox(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(16));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsComboBox..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a command button using GetTypeName(15). It is also reached from position 0 of the
        /// control picker.
        /// </summary>
        protected void OnVerbAddCommandButton(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(15));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsCommandButton..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an image control using GetTypeName(14). Creation happens only when both the
        /// designer host and the resolved type exist.
        /// </summary>
        protected void OnVerbAddImage(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(14));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsImage..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a label using GetTypeName(13), wrapped in one designer transaction and then
        /// selected.
        /// </summary>
        protected void OnVerbAddLabel(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(13));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsLabelControl..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a list box using GetTypeName(12). Position 5 of the control picker leads here.
        /// </summary>
        protected void OnVerbAddListBox(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(12));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsListBox..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an option button using GetTypeName(11), committed as one undo step before
        /// selection.
        /// </summary>
        protected void OnVerbAddOptionButton(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(11));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsOptionButton..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a scroll bar using GetTypeName(10). A type name the host cannot resolve leaves the
        /// designer unchanged.
        /// </summary>
        protected void OnVerbAddScrollBar(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(10));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsScrollBar..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a spin button using GetTypeName(9), following the same create, commit and select
        /// order as the other verbs.
        /// </summary>
        protected void OnVerbAddSpinButton(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(9));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsSpinButton..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a text box using GetTypeName(8). Position 9 of the control picker leads here.
        /// </summary>
        protected void OnVerbAddTextBox(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(8));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsTextBox..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a toggle button using GetTypeName(7). This is the last case of the picker's
        /// dispatch, at position 10.
        /// </summary>
        protected void OnVerbAddToggleButton(object sender, EventArgs e)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (host != null)
            {
                Type viewType = host.GetType(GetTypeName(7));
                if (viewType != null)
                {
                    using (DesignerTransaction trans = host.CreateTransaction("Creating new ObroVik.MSO.ADXMSFormsToggleButton..."))
                    {
                        IComponent view = host.CreateComponent(viewType);
                        trans.Commit();
                        ISelectionService selection = this.GetService(typeof(ISelectionService)) as ISelectionService;
                        if (selection != null)
                        {
                            selection.SetSelectedComponents(new IComponent[] { view });
                        }
                    }
                }
            }
        }
    }
}
