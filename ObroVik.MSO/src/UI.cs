/*
 * Supplies two drop-down property editors for a Windows Forms designer and a modal error dialog.
 * The document-name editor fills a list with "Create" and "Browse" commands plus the names that
 * MSFormsDesigner.ScanDocuments finds for .DOC and .DOT. Depending on the pick, it returns an
 * existing name, adds a browsed file, or creates a new document and also sets the component's
 * PropertyId and PropertyValue. The shortcut editor builds a fixed, sorted list of key-combination
 * strings once and maps the "(none)" entry to an empty string. The error form stacks its labels
 * and text boxes to fit their text on load, and derives its DialogResult from the caption of the
 * button that was clicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.IO;
using System.Reflection;



#region Using directives used in UITypeEditors
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Design;
#endregion 


namespace ObroVik.MSO
{
    #region OBDELIXWordDocumentNameEditor
    /// <summary>
    /// Property-grid editor that lets the user pick or add a Word document name through the
    /// designer attached to the edited component.
    /// </summary>
    internal class OBDELIXWordDocumentNameEditor : UITypeEditor
    {
        /// <summary>
        /// Name chosen in the last EditValue call, left empty when that call did not change the
        /// value.
        /// </summary>
        String newValue = String.Empty;
        /// <summary>
        /// True only when the last EditValue call created a new document and registered it with the
        /// designer.
        /// </summary>
        Boolean created = false;
        /// <summary>
        /// Kept in a field so the list's MouseUp handler can close the drop-down that EditValue
        /// opened.
        /// </summary>
        System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
        /// <summary>
        /// One list box is reused across edits; EditValue clears and refills it on each call.
        /// </summary>
        ListBox listBox = null;

        /// <summary>
        /// Sorting stays off so the two command entries keep indexes 0 and 1, which EditValue's
        /// loops and index checks rely on; MouseUp closes the drop-down so a single click makes the
        /// choice.
        /// </summary>
        public OBDELIXWordDocumentNameEditor()
            : base()
        {
            listBox = new ListBox();
            listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
            listBox.BorderStyle = BorderStyle.None;
            listBox.Sorted = false;
            listBox.HorizontalScrollbar = true;
        }

        /// <summary>
        /// Setting an empty name also clears Created, so a caller can reset both flags with one
        /// assignment.
        /// </summary>
        public String NewValue
        {
            get { return newValue; }
            set
            {
                newValue = value;
                if (newValue == String.Empty)
                    created = false;
            }
        }

        /// <summary>
        /// Read-only; only EditValue sets it.
        /// </summary>
        public Boolean Created
        {
            get { return created; }
        }        
        
#pragma warning disable 0618
        /// <summary>
        /// Returns either the incoming value or a new document name. Both flags are reset first, so
        /// NewValue and Created describe only this call.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            created = false;
            newValue = String.Empty;

            // Without a component instance and a service provider there is nothing to edit, so the
            // value is returned unchanged.
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                try
                {
                    edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                    if (edSvc != null)
                    {
                        System.ComponentModel.Design.IDesignerHost idh = provider.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
                        if (idh != null)
                        {
                            IDesigner d = idh.GetDesigner(context.Instance as IComponent);
                            // Only a component whose designer is an MSFormsDesigner can list or
                            // add documents; for any other designer the drop-down is never shown.
                            if (d is MSFormsDesigner)
                            {
                                // Clearing the items also clears the selection, so if the user
                                // closes the drop-down without clicking, SelectedIndex is -1, no
                                // branch matches and the value comes back unchanged.
                                listBox.Items.Clear();
                                listBox.Items.Add(" < Create... >");
                                listBox.Items.Add(" < Browse... >");

                                (d as MSFormsDesigner).ScanDocuments(listBox, ".DOC", ".DOT");

                                // Blocks until the drop-down closes, either through the MouseUp
                                // handler or by the user dismissing it.
                                edSvc.DropDownControl(listBox);
                                // FindString matches by prefix and returns the first hit, which
                                // here is always index 1 because the command entries are added
                                // first.
                                if (listBox.SelectedIndex == listBox.FindString(" < Browse... >"))
                                {
                                    using (OpenFileDialog ofd = new OpenFileDialog())
                                    {
                                        ofd.AddExtension = false;
                                        ofd.CheckFileExists = true;
                                        ofd.CheckPathExists = true;
                                        ofd.DefaultExt = "doc";
                                        ofd.DereferenceLinks = false;
                                        // Only .doc and .dot files can be chosen; the dialog also
                                        // requires the file to exist.
                                        ofd.Filter = "Microsoft Word Files (*.doc;*.dot)|*.doc;*.dot";
                                        ofd.FilterIndex = 0;
                                        ofd.Multiselect = false;
                                        ofd.ReadOnlyChecked = false;
                                        ofd.RestoreDirectory = true;
                                        ofd.ShowReadOnly = false;
                                        ofd.Title = "Add Word Document/Template";

                                        if (ofd.ShowDialog() == DialogResult.OK)
                                        {
                                            Boolean found = false;
                                            String s = Path.GetFileName(ofd.FileName);
                                            // Starts at 2 to skip the two command entries; the
                                            // check only prevents a second list entry for a file
                                            // name already listed.
                                            for (Int32 i = 2; i < listBox.Items.Count; i++)
                                            {
                                                if (Globals.CompareOBDELIXStrings((String)listBox.Items[i], s))
                                                {
                                                    found = true;
                                                    break;
                                                }
                                            }
                                            // AddDocument is called even when the name is already
                                            // listed; an empty result makes the whole edit return
                                            // the original value.
                                            s = (d as MSFormsDesigner).AddDocument(ofd.FileName);
                                            if (s != String.Empty)
                                            {
                                                if (!found)
                                                    listBox.Items.Add(s);
                                            }
                                            else
                                            {
                                                return value;
                                            }
                                            // NewValue stays empty when the added name equals the
                                            // current value, so callers can tell "no change" from
                                            // "changed to s".
                                            if (((String)value) != s)
                                            {
                                                newValue = s;
                                                value = newValue;
                                            }
                                        }
                                    }
                                }
                                else if (listBox.SelectedIndex == listBox.FindString(" < Create... >"))
                                {
                                    OBDELIXCreateDocumentForm f = null;
                                    try
                                    {
                                        f = new OBDELIXCreateDocumentForm();
                                        f.Designer = (d as MSFormsDesigner);
                                        f.ModuleType = "Word";
                                        f.Text = "Create a new Word document/template.";
                                        f.SwitchText = "Document";
                                        f.DialogText = "Save Word Document/Template";
                                        (d as MSFormsDesigner).GetDTE();
                                        String strProjectFN = (d as MSFormsDesigner).GetProjectFullName();
                                        String strPathToDoc = (d as MSFormsDesigner).GetActiveDocument();
                                        // For example, a project at C:\P\Addin.csproj and an
                                        // active document C:\P\Form1.cs propose C:\P\Form1.doc as
                                        // the new file.
                                        f.FullName = Path.Combine(Path.GetDirectoryName(strProjectFN), Path.GetFileNameWithoutExtension(strPathToDoc)) + ".doc";
                                        // E.g. a project file Addin.csproj gives "_OBDELIX_Addin".
                                        f.PropertyName = "_OBDELIX_" + Path.GetFileNameWithoutExtension(strProjectFN);
                                        // For the Addin project this reads "Created for the Addin
                                        // project."; both strings are copied back to the component
                                        // after a successful add.
                                        f.PropertyValue = "Created for the " + Path.GetFileNameWithoutExtension(strProjectFN) + " project.";

                                        if (f.ShowDialog() == DialogResult.OK)
                                        {
                                            // The form may return OK without leaving a file at
                                            // FullName, in which case nothing is added or changed.
                                            if (File.Exists(f.FullName))
                                            {
                                                Boolean found = false;
                                                String s = Path.GetFileName(f.FullName);
                                                for (Int32 i = 2; i < listBox.Items.Count; i++)
                                                {
                                                    if (Globals.CompareOBDELIXStrings((String)listBox.Items[i], s))
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                }
                                                s = (d as MSFormsDesigner).AddDocument(f.FullName);
                                                if (s != String.Empty)
                                                {
                                                    // Created is only set here, after the designer
                                                    // accepts the new file, so a failed AddDocument
                                                    // never reports a creation.
                                                    created = true;
                                                    if (!found)
                                                        listBox.Items.Add(s);
                                                    // Properties are set through their descriptors so
                                                    // the designer records the change; a component
                                                    // without either property simply skips that step.
                                                    PropertyDescriptor pd = TypeDescriptor.GetProperties(context.Instance)["PropertyId"];
                                                    if (pd != null)
                                                    {
                                                        pd.SetValue(context.Instance, f.PropertyName);
                                                    }
                                                    pd = TypeDescriptor.GetProperties(context.Instance)["PropertyValue"];
                                                    if (pd != null)
                                                    {
                                                        pd.SetValue(context.Instance, f.PropertyValue);
                                                    }
                                                }
                                                else
                                                {
                                                    return value;
                                                }
                                                if (((String)value) != s)
                                                {
                                                    newValue = s;
                                                    value = newValue;
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // The form is disposed even when creation or AddDocument
                                        // throws.
                                        if (f != null)
                                            f.Dispose();
                                    }
                                }
                                else if ((listBox.SelectedIndex > 0) && (((String)value) != (String)listBox.Items[listBox.SelectedIndex]))
                                {
                                    // Any entry after the two commands is an existing document
                                    // name; it becomes the result only when it differs from the
                                    // current value.
                                    newValue = (String)listBox.Items[listBox.SelectedIndex];
                                    value = newValue;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is shown to the user instead of reaching the property grid, and
                    // the method then returns value as it stands.
                    MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return value;
        }
#pragma warning restore 0618
  

        /// <summary>
        /// Closing on MouseUp makes one click both select the item and end the drop-down.
        /// </summary>
        private void listBox_MouseUp(object sender, MouseEventArgs e)
        {
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// The drop-down arrow is offered only when a component instance is being edited; otherwise
        /// the base editor decides the style.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
                return UITypeEditorEditStyle.DropDown;
            else
                return base.GetEditStyle(context);
        }
    }
    #endregion
    #region OBDELIXShortcutEditor

    /// <summary>
    /// Property-grid editor that offers a fixed list of keyboard shortcut strings and stores the
    /// chosen text, or an empty string for none.
    /// </summary>
    internal class OBDELIXShortcutEditor : UITypeEditor
    {
        System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
        ListBox listBox = null;

        /// <summary>
        /// Builds all entries once. With 26 letters, 10 digits and 12 function keys at three
        /// modifiers each, plus 34 extra keys at three modifiers each and "(none)", the list holds
        /// 247 items.
        /// </summary>
        public OBDELIXShortcutEditor()
            : base()
        {
            Char chr = '\0';
            listBox = new ListBox();
            listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
            listBox.BorderStyle = BorderStyle.None;
            listBox.HorizontalScrollbar = true;
            // The list is sorted, so entries do not stay in the order they are added; EditValue
            // still treats index 0 as "(none)".
            listBox.Sorted = true;
            listBox.BeginUpdate();
            listBox.Items.Add("(none)");
            // Runs from '0' through 'Z', which also includes punctuation characters; those are
            // neither letters nor digits and add nothing.
            for (Int32 i = (Int32)'0'; i <= (Int32)'Z'; i++)
            {//ASCII 0-9, A-Z
                chr = Convert.ToChar(i);
                if (Char.IsLetter(chr))
                {
                    listBox.Items.Add("Ctrl+" + Globals.ToUpperOBDELIXChar(chr));
                    listBox.Items.Add("Shift+" + Globals.ToUpperOBDELIXChar(chr));
                    listBox.Items.Add("Ctrl+Shift+" + Globals.ToUpperOBDELIXChar(chr));
                }
                else if (Char.IsDigit(chr))
                {
                    // Digits get a "D" prefix, so '5' yields "Ctrl+D5", in line with the names of
                    // the Keys enumeration.
                    listBox.Items.Add("Ctrl+D" + Globals.ToUpperOBDELIXChar(chr));
                    listBox.Items.Add("Shift+D" + Globals.ToUpperOBDELIXChar(chr));
                    listBox.Items.Add("Ctrl+Shift+D" + Globals.ToUpperOBDELIXChar(chr));
                }
            }
            
            // F1 to F12, each with the three modifier combinations.
            for (Int32 i = 1; i <= 12; i++)
            {//F1-F12
                listBox.Items.Add("Ctrl+F" + i.ToString());
                listBox.Items.Add("Shift+F" + i.ToString());
                listBox.Items.Add("Ctrl+Shift+F" + i.ToString());
            }
       
            AddAdditionalShortcuts("Ctrl");
            AddAdditionalShortcuts("Shift");
            AddAdditionalShortcuts("Ctrl+Shift");
            // BeginUpdate and EndUpdate around the filling avoid a repaint after each of the
            // items.
            listBox.EndUpdate();
            listBox.Height = 180;
            listBox.Width = 150;
        }

        /// <summary>
        /// Adds 34 entries for the given modifier prefix; the key names are spelled as Keys
        /// enumeration members, such as Back, Prior and Oemtilde.
        /// </summary>
        private void AddAdditionalShortcuts(string @extension)
        {
            listBox.Items.Add(@extension + "+Insert");
            listBox.Items.Add(@extension + "+Delete");
            listBox.Items.Add(@extension + "+Back");
            listBox.Items.Add(@extension + "+Divide");
            listBox.Items.Add(@extension + "+Multiply");
            listBox.Items.Add(@extension + "+Subtract");
            listBox.Items.Add(@extension + "+Clear");
            listBox.Items.Add(@extension + "+Add");
            listBox.Items.Add(@extension + "+Escape");
            listBox.Items.Add(@extension + "+Space");
            listBox.Items.Add(@extension + "+LWin");
            listBox.Items.Add(@extension + "+RWin");
            listBox.Items.Add(@extension + "+Apps");
            listBox.Items.Add(@extension + "+NumLock");
            listBox.Items.Add(@extension + "+Up");
            listBox.Items.Add(@extension + "+Down");
            listBox.Items.Add(@extension + "+Right");
            listBox.Items.Add(@extension + "+Left");
            listBox.Items.Add(@extension + "+Home");
            listBox.Items.Add(@extension + "+End");
            listBox.Items.Add(@extension + "+Pause");
            listBox.Items.Add(@extension + "+Cancel");
            listBox.Items.Add(@extension + "+Prior");
            listBox.Items.Add(@extension + "+Next");
            listBox.Items.Add(@extension + "+Oemtilde");
            listBox.Items.Add(@extension + "+OemMinus");
            listBox.Items.Add(@extension + "+OemPlus");
            listBox.Items.Add(@extension + "+Oemcomma");
            listBox.Items.Add(@extension + "+OemPeriod");
            listBox.Items.Add(@extension + "+OemQuestion");
            listBox.Items.Add(@extension + "+OemPipe");
            listBox.Items.Add(@extension + "+Enter");
            listBox.Items.Add(@extension + "+OemSemicolon");
            listBox.Items.Add(@extension + "+OemQuotes");
        }

#pragma warning disable 0618
        /// <summary>
        /// Preselects the current value, shows the list, and maps index 0 to an empty string and
        /// any other selection to its text.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
                try
                {
                    edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
                    if (edSvc != null)
                    {
                        // A null value leaves whatever selection remained from the previous edit.
                        if (value != null)
                        {
                            String s = (String)value;
                            if (s == String.Empty)
                            {
                                listBox.SelectedIndex = 0;
                            }
                            else
                            {
                                // FindString is a case-insensitive prefix match, so the first
                                // sorted entry starting with the stored text is selected; an index
                                // of 0 or no match falls back to "(none)".
                                Int32 i = listBox.FindString(s);
                                if (i > 0)
                                {
                                    listBox.SelectedIndex = i;
                                }
                                else
                                {
                                    listBox.SelectedIndex = 0;
                                }
                            }
                        }
                        edSvc.DropDownControl(listBox);
                        // With no selection (-1) the incoming value is returned unchanged.
                        if (listBox.SelectedIndex > 0)
                        {
                            value = listBox.Items[listBox.SelectedIndex];
                        }
                        else if (listBox.SelectedIndex == 0)
                        {
                            value = String.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors go to a message box and the current value is returned.
                    MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return value;
        }
#pragma warning restore 0618


        /// <summary>
        /// Ends the drop-down as soon as the user releases the mouse on an item.
        /// </summary>
        private void listBox_MouseUp(object sender, MouseEventArgs e)
        {
            edSvc.CloseDropDown();
        }

        /// <summary>
        /// Same rule as the document editor: a drop-down only when a component instance is present.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
                return UITypeEditorEditStyle.DropDown;
            else
                return base.GetEditStyle(context);
        }
    }
    #endregion  

    #region OBDELIXErrorForm
    /// <summary>
    /// Modal error dialog with an error text, a scope text, a collapsible details box and three
    /// buttons whose captions decide the dialog result.
    /// </summary>
    internal class OBDELIXErrorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Vertical gap in pixels used when Load and btnMore_Click stack the controls, and as the
        /// icon's top offset.
        /// </summary>
        private const System.Int32 _intSpacing = 10;
        private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.Button btnMore;
        internal System.Windows.Forms.TextBox txtMore;
        internal System.Windows.Forms.Button btn3;
        internal System.Windows.Forms.Button btn2;
        internal System.Windows.Forms.Button btn1;
        internal System.Windows.Forms.Label lblMoreHeading;
        internal System.Windows.Forms.Label lblScopeHeading;
        internal System.Windows.Forms.Label lblErrorHeading;
        internal System.Windows.Forms.RichTextBox ScopeBox;
        internal System.Windows.Forms.RichTextBox ErrorBox;
        internal System.Windows.Forms.PictureBox PictureBox1;

        public OBDELIXErrorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer component container, when one exists, before the base form is
        /// disposed.
        /// </summary>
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

        /// <summary>
        /// Fixed designer layout; Load later moves the headings, boxes and details button to fit
        /// the actual text.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OBDELIXErrorForm));
            this.btnMore = new System.Windows.Forms.Button();
            this.txtMore = new System.Windows.Forms.TextBox();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.lblMoreHeading = new System.Windows.Forms.Label();
            this.lblScopeHeading = new System.Windows.Forms.Label();
            this.lblErrorHeading = new System.Windows.Forms.Label();
            this.ScopeBox = new System.Windows.Forms.RichTextBox();
            this.ErrorBox = new System.Windows.Forms.RichTextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnMore
            // 
            this.btnMore.Location = new System.Drawing.Point(72, 196);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(28, 24);
            this.btnMore.TabIndex = 20;
            this.btnMore.Text = ">>";
            this.btnMore.Click += this.btnMore_Click;
            // 
            // txtMore
            // 
            this.txtMore.CausesValidation = false;
            this.txtMore.Font = new System.Drawing.Font("Lucida Console", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)0);
            this.txtMore.Location = new System.Drawing.Point(7, 228);
            this.txtMore.Multiline = true;
            this.txtMore.Name = "txtMore";
            this.txtMore.ReadOnly = true;
            this.txtMore.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMore.Size = new System.Drawing.Size(460, 192);
            this.txtMore.TabIndex = 21;
            this.txtMore.Text = "(detailed information, such as exception details)";
            // 
            // btn3
            // 
            this.btn3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn3.Location = new System.Drawing.Point(387, 432);
            this.btn3.Name = "btn3";
            this.btn3.TabIndex = 24;
            this.btn3.Text = "Button3";
            this.btn3.Click += this.btn3_Click;
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn2.Location = new System.Drawing.Point(303, 432);
            this.btn2.Name = "btn2";
            this.btn2.TabIndex = 23;
            this.btn2.Text = "Button2";
            this.btn2.Click += this.btn2_Click;
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn1.Location = new System.Drawing.Point(219, 432);
            this.btn1.Name = "btn1";
            this.btn1.TabIndex = 22;
            this.btn1.Text = "Button1";
            this.btn1.Click += this.btn1_Click;
            // 
            // lblMoreHeading
            // 
            this.lblMoreHeading.AutoSize = true;
            this.lblMoreHeading.Font = new System.Drawing.Font("Tahoma", 8f, FontStyle.Bold);
            this.lblMoreHeading.Location = new System.Drawing.Point(16, 200);
            this.lblMoreHeading.Name = "lblMoreHeading";
            this.lblMoreHeading.Size = new System.Drawing.Size(46, 16);
            this.lblMoreHeading.TabIndex = 19;
            this.lblMoreHeading.Text = "Details:";
            // 
            // lblScopeHeading
            // 
            this.lblScopeHeading.AutoSize = true;
            this.lblScopeHeading.Font = new System.Drawing.Font("Tahoma", 8f, FontStyle.Bold);
            this.lblScopeHeading.Location = new System.Drawing.Point(16, 94);
            this.lblScopeHeading.Name = "lblScopeHeading";
            this.lblScopeHeading.Size = new System.Drawing.Size(193, 16);
            this.lblScopeHeading.TabIndex = 15;
            this.lblScopeHeading.Text = "Where presumably this happened:";
            // 
            // lblErrorHeading
            // 
            this.lblErrorHeading.AutoSize = true;
            this.lblErrorHeading.Font = new System.Drawing.Font("Tahoma", 8f, FontStyle.Bold);
            this.lblErrorHeading.Location = new System.Drawing.Point(48, 6);
            this.lblErrorHeading.Name = "lblErrorHeading";
            this.lblErrorHeading.Size = new System.Drawing.Size(95, 16);
            this.lblErrorHeading.TabIndex = 12;
            this.lblErrorHeading.Text = "What happened:";
            // 
            // ScopeBox
            // 
            this.ScopeBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ScopeBox.BackColor = System.Drawing.SystemColors.Control;
            this.ScopeBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ScopeBox.CausesValidation = false;
            this.ScopeBox.Location = new System.Drawing.Point(16, 113);
            this.ScopeBox.Name = "ScopeBox";
            this.ScopeBox.ReadOnly = true;
            this.ScopeBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.ScopeBox.Size = new System.Drawing.Size(448, 64);
            this.ScopeBox.TabIndex = 16;
            this.ScopeBox.Text = "(scope)";
            // 
            // ErrorBox
            // 
            this.ErrorBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ErrorBox.BackColor = System.Drawing.SystemColors.Control;
            this.ErrorBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorBox.CausesValidation = false;
            this.ErrorBox.Location = new System.Drawing.Point(48, 25);
            this.ErrorBox.Name = "ErrorBox";
            this.ErrorBox.ReadOnly = true;
            this.ErrorBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.ErrorBox.Size = new System.Drawing.Size(416, 54);
            this.ErrorBox.TabIndex = 14;
            this.ErrorBox.Text = "(error message)";
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(7, OBDELIXErrorForm._intSpacing);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(32, 32);
            this.PictureBox1.TabIndex = 13;
            this.PictureBox1.TabStop = false;
            // 
            // OBDELIXErrorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 464);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.txtMore);
            this.Controls.Add(this.lblMoreHeading);
            this.Controls.Add(this.lblScopeHeading);
            this.Controls.Add(this.lblErrorHeading);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.ScopeBox);
            this.Controls.Add(this.ErrorBox);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OBDELIXErrorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OBDELIXErrorForm_Load);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Sets the box's height to the wrapped height of its text at the current width, plus 5
        /// pixels; if measuring throws, the designer height stays.
        /// </summary>
        private void SizeBox(System.Windows.Forms.RichTextBox ctl)
        {
            System.Drawing.Graphics g = null;
            try
            {
                g = System.Drawing.Graphics.FromHwnd(ctl.Handle);
                System.Drawing.SizeF proposedSize = new System.Drawing.SizeF((float)ctl.Width, (float)ctl.Height);
                // The proposed size limits wrapping to the box's width, so long messages grow in
                // height rather than width.
                System.Drawing.SizeF actualSize = g.MeasureString(ctl.Text, ctl.Font, proposedSize);
                g.Dispose();
                ctl.Height = System.Convert.ToInt32(actualSize.Height) + 5;
            }
            catch
            {
            }
            finally
            {
                if (g != null)
                    g.Dispose();
            }
        }

        /// <summary>
        /// Removes mnemonic ampersands and compares in lower case, so "&amp;Retry" gives Retry; any
        /// caption not listed gives None.
        /// </summary>
        private System.Windows.Forms.DialogResult DetermineDialogResult(System.String strButtonText)
        {
            strButtonText = strButtonText.Replace("&", "");
            switch (Globals.ToLowerOBDELIXString(strButtonText))
            {
                case "abort":
                    return System.Windows.Forms.DialogResult.Abort;
                case "cancel":
                    return System.Windows.Forms.DialogResult.Cancel;
                case "ignore":
                    return System.Windows.Forms.DialogResult.Ignore;
                case "no":
                    return System.Windows.Forms.DialogResult.No;
                case "none":
                    return System.Windows.Forms.DialogResult.None;
                case "ok":
                    return System.Windows.Forms.DialogResult.OK;
                case "retry":
                    return System.Windows.Forms.DialogResult.Retry;
                case "yes":
                    return System.Windows.Forms.DialogResult.Yes;
                default:
                    return System.Windows.Forms.DialogResult.None;
            }
        }


        /// <summary>
        /// The result is taken from the caption, so a caller that renames this button to "&amp;Yes"
        /// gets DialogResult.Yes.
        /// </summary>
        private void btn1_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.DialogResult = DetermineDialogResult(this.btn1.Text);
        }

        private void btn2_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.DialogResult = DetermineDialogResult(this.btn2.Text);
        }

        private void btn3_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.DialogResult = DetermineDialogResult(this.btn3.Text);
        }

        /// <summary>
        /// Runs once before the form is shown: it hides the details box and restacks the controls
        /// below the resized text boxes.
        /// </summary>
        private void OBDELIXErrorForm_Load(object sender, System.EventArgs e)
        {
            // Setting TopMost and clearing it again raises the form above other windows without
            // keeping it always on top.
            TopMost = true;
            TopMost = false;
            this.txtMore.Anchor = AnchorStyles.None;
            this.txtMore.Visible = false;
            SizeBox(this.ScopeBox);
            SizeBox(this.ErrorBox);
            // Each control sits _intSpacing below the one above it, so a taller error text pushes
            // every later control down.
            this.lblScopeHeading.Top = this.ErrorBox.Top + this.ErrorBox.Height + _intSpacing;
            this.ScopeBox.Top = this.lblScopeHeading.Top + this.lblScopeHeading.Height + 5;
            this.lblMoreHeading.Top = this.ScopeBox.Top + this.ScopeBox.Height + _intSpacing;
            this.btnMore.Top = this.lblMoreHeading.Top - 3;
            // For example, btnMore at top 196 and height 24 gives 196 + 24 + 10 + 45 = 275 pixels,
            // which leaves room for the bottom-anchored buttons.
            this.Height = this.btnMore.Top + this.btnMore.Height + _intSpacing + 45;
            this.CenterToScreen();

        }

        /// <summary>
        /// Toggles the details box, using the button caption ("&gt;&gt;" or "&lt;&lt;") as the only
        /// record of whether it is open.
        /// </summary>
        private void btnMore_Click(object sender, System.EventArgs e)
        {
            if (this.btnMore.Text == ">>")
            {
                // Grows the form by 300 pixels and fills the new space with the details box,
                // stopping 45 pixels above the client bottom for the buttons.
                this.Height += 300;
                this.txtMore.Location = new System.Drawing.Point(this.lblMoreHeading.Left, this.lblMoreHeading.Top + this.lblMoreHeading.Height + _intSpacing);
                this.txtMore.Height = this.ClientSize.Height - this.txtMore.Top - 45;
                this.txtMore.Width = 445;
                // Anchoring on all four sides lets the details box stretch with the form once it
                // is visible.
                this.txtMore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.txtMore.Visible = true;
                this.btn3.Focus();
                this.btnMore.Text = "<<";
            }
            else
            {
                this.SuspendLayout();
                this.btnMore.Text = ">>";
                // Uses the same height formula as Load, so collapsing returns the form to its
                // loaded size.
                this.Height = this.btnMore.Top + this.btnMore.Height + _intSpacing + 45;
                this.txtMore.Visible = false;
                this.txtMore.Anchor = AnchorStyles.None;

                this.ResumeLayout();
            }
        }
    }
    #endregion
}
