/*
 * Collects a target path, a document-or-template choice and one custom property name and value,
 * then creates that file on OK by driving Excel or Word through late-bound COM calls. Browse and
 * the two radio buttons keep the path's extension in step with ModuleType and the chosen type,
 * while every text change re-evaluates whether OK may be pressed. On OK the host application is
 * attached to or started, a new workbook or document gets the custom string property and is saved
 * under the path, and then the COM references are released. ModuleType and Designer must be set
 * before OK is pressed. Errors are shown in message boxes rather than thrown to the caller.
 */
namespace ObroVik.MSO
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Reflection;
    #region ObroVik.MSO.OBDELIXCreateDocumentForm
    internal class OBDELIXCreateDocumentForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnDocument;
        private System.Windows.Forms.RadioButton rbtnTemplate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbFullName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPropertyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPropertyValue;
        /// <summary>
        /// Backing store for ModuleType. It is null until set, and then no "Excel" or "Word"
        /// comparison matches.
        /// </summary>
        private string moduleType;
        /// <summary>
        /// Backing store for DialogText, copied into the browse dialog's Title each time the dialog
        /// opens.
        /// </summary>
        private string dialogText;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Null until the Designer property is set. btnOK_Click calls ExcludeDocument and
        /// FindDocument on it without checking, so it has to be assigned before OK is used.
        /// </summary>
        private MSFormsDesigner designer = null;
        #region Constructors
        /// <summary>
        /// Document starts checked and OK starts disabled, because InitializeComponent sets both
        /// before the form is shown.
        /// </summary>
        public OBDELIXCreateDocumentForm() {
            InitializeComponent();
        }
        #endregion
        #region Dispose
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null here and only the base
        /// disposal does any work.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        /// <summary>
        /// Builds and places the controls. It wires the three text boxes' TextChanged to the OK
        /// check, both radio buttons' CheckedChanged to the extension rewrite, and the browse and
        /// OK clicks. Document is checked before its CheckedChanged handler is attached, so no
        /// rewrite runs during setup. Because btnOK carries DialogResult.OK, the form closes with
        /// OK after the click handler returns, whatever that handler did. Cancel and Esc close the
        /// form with Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnTemplate = new System.Windows.Forms.RadioButton();
            this.rbtnDocument = new System.Windows.Forms.RadioButton();
            this.tbFullName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPropertyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPropertyValue = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // btnOK
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(120, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(200, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // groupBox1
            this.groupBox1.Controls.Add(this.rbtnTemplate);
            this.groupBox1.Controls.Add(this.rbtnDocument);
            this.groupBox1.Location = new System.Drawing.Point(16, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 64);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Document Type";
            // rbtnTemplate
            this.rbtnTemplate.Location = new System.Drawing.Point(136, 24);
            this.rbtnTemplate.Name = "rbtnTemplate";
            this.rbtnTemplate.TabIndex = 1;
            this.rbtnTemplate.Text = "Template";
            this.rbtnTemplate.CheckedChanged += new System.EventHandler(this.rbtnTemplate_CheckedChanged);
            // rbtnDocument
            this.rbtnDocument.Checked = true;
            this.rbtnDocument.Location = new System.Drawing.Point(16, 24);
            this.rbtnDocument.Name = "rbtnDocument";
            this.rbtnDocument.TabIndex = 0;
            this.rbtnDocument.TabStop = true;
            this.rbtnDocument.Text = "Document";
            this.rbtnDocument.CheckedChanged += new System.EventHandler(this.rbtnDocument_CheckedChanged);
            // tbFullName
            this.tbFullName.Location = new System.Drawing.Point(16, 112);
            this.tbFullName.Name = "tbFullName";
            this.tbFullName.Size = new System.Drawing.Size(232, 20);
            this.tbFullName.TabIndex = 0;
            this.tbFullName.Text = "";
            this.tbFullName.TextChanged += new System.EventHandler(this.tbFullName_TextChanged);
            // label1
            this.label1.Location = new System.Drawing.Point(16, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Location";
            // btnBrowse
            this.btnBrowse.Location = new System.Drawing.Point(248, 111);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // panel1
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(9, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 1);
            this.panel1.TabIndex = 6;
            // label2
            this.label2.Location = new System.Drawing.Point(16, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "Property Name";
            // tbPropertyName
            this.tbPropertyName.Location = new System.Drawing.Point(16, 160);
            this.tbPropertyName.Name = "tbPropertyName";
            this.tbPropertyName.Size = new System.Drawing.Size(176, 20);
            this.tbPropertyName.TabIndex = 2;
            this.tbPropertyName.Text = "";
            this.tbPropertyName.TextChanged += new System.EventHandler(this.tbPropertyName_TextChanged);
            // label3
            this.label3.Location = new System.Drawing.Point(16, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Property Value";
            // tbPropertyValue
            this.tbPropertyValue.Location = new System.Drawing.Point(16, 208);
            this.tbPropertyValue.Name = "tbPropertyValue";
            this.tbPropertyValue.Size = new System.Drawing.Size(232, 20);
            this.tbPropertyValue.TabIndex = 3;
            this.tbPropertyValue.Text = "";
            this.tbPropertyValue.TextChanged += new System.EventHandler(this.tbPropertyValue_TextChanged);
            // OBDELIXCreateDocumentForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 312);
            this.Controls.Add(this.tbPropertyValue);
            this.Controls.Add(this.tbPropertyName);
            this.Controls.Add(this.tbFullName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OBDELIXCreateDocumentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create a new document";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Properties
        /// <summary>
        /// Compared against exactly "Excel" or "Word". Any other value gives no file filter, leaves
        /// the path unchanged on browse, and means OK creates nothing.
        /// </summary>
        public string ModuleType {
            get {return this.moduleType;}
            set {this.moduleType = value;}
        }
        /// <summary>
        /// Relabels the Document radio button. Its checked state and the extension logic are
        /// unaffected.
        /// </summary>
        public string SwitchText {
            get {return this.rbtnDocument.Text;}
            set {this.rbtnDocument.Text = value;}
        }
        /// <summary>
        /// Used as the title of the browse dialog.
        /// </summary>
        public string DialogText {
            get {return this.dialogText;}
            set {this.dialogText = value;}
        }
        /// <summary>
        /// The getter trims while the setter stores the text as given, so a value read back may
        /// differ from the value that was set.
        /// </summary>
        public string FullName {
            get {return this.tbFullName.Text.Trim();}
            set {this.tbFullName.Text = value;}
        }
        /// <summary>
        /// Reads back trimmed, like FullName. btnOK_Click trims the box text itself, so this setter
        /// only prefills the box.
        /// </summary>
        public string PropertyName {
            get {return this.tbPropertyName.Text.Trim();}
            set {this.tbPropertyName.Text = value;}
        }
        /// <summary>
        /// Reads back trimmed. The value is stored in the document as a string property whatever it
        /// looks like, so "42" stays text.
        /// </summary>
        public string PropertyValue {
            get {return this.tbPropertyValue.Text.Trim();}
            set {this.tbPropertyValue.Text = value;}
        }
        /// <summary>
        /// Provides FindDocument, which refuses a path already open in the host, and
        /// ExcludeDocument, which is called before an existing file is deleted.
        /// </summary>
        public MSFormsDesigner Designer {
            get {return this.designer;}
            set {this.designer = value;}
        }
        #endregion
        #region Controls Events
        /// <summary>
        /// The file dialog's own extension, existence and overwrite checks are turned off. The
        /// extension is forced afterwards from the document type and ModuleType, and overwriting is
        /// confirmed in btnOK_Click.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e) {
            // The dialog is created on each click and disposed in the finally block, whether
            // ShowDialog returns normally or throws.
            SaveFileDialog dlgSave = new SaveFileDialog();
            try {
                dlgSave.AddExtension = false;
                dlgSave.CheckFileExists = false;
                dlgSave.CheckPathExists = false;
                dlgSave.OverwritePrompt = false;
                
                // With dereferencing off, picking a shortcut returns the shortcut's own path
                // rather than its target. That path then has its extension replaced like any
                // other.
                dlgSave.DereferenceLinks = false;

                // The filter depends on two inputs, the radio button and ModuleType. For example,
                // Template with "Word" offers only *.dot, while an unknown ModuleType leaves
                // Filter and DefaultExt unset.
                if (this.rbtnDocument.Checked) {
                    if (this.ModuleType == "Excel") {
                        dlgSave.DefaultExt = "xls";
                        dlgSave.Filter = "Microsoft Excel Workbooks (*.xls)|*.xls";
                    }
                    else if (this.ModuleType == "Word") {
                        dlgSave.DefaultExt = "doc";
                        dlgSave.Filter = "Microsoft Word Documents (*.doc)|*.doc";
                    }
                }
                else {
                    if (this.ModuleType == "Excel") {
                        dlgSave.DefaultExt = "xlt";
                        dlgSave.Filter = "Microsoft Excel Templates (*.xlt)|*.xlt";
                    }
                    else if (this.ModuleType == "Word") {
                        dlgSave.DefaultExt = "dot";
                        dlgSave.Filter = "Microsoft Word Templates (*.dot)|*.dot";
                    }
                }
                dlgSave.FilterIndex = 0;
                // Puts the process's current directory back after the dialog closes, so browsing
                // does not change how relative paths resolve elsewhere.
                dlgSave.RestoreDirectory = true;

                dlgSave.Title = this.dialogText;
                if (this.tbFullName.Text.Trim() != string.Empty) {
                    // Seeds the dialog from the current path. For example, C:\a\b.xls opens in
                    // C:\a with b.xls preselected.
                    dlgSave.InitialDirectory = Path.GetDirectoryName(this.tbFullName.Text.Trim());
                    dlgSave.FileName = Path.GetFileName(this.tbFullName.Text.Trim());
                }

                // On Cancel the path box is left as it was.
                if (dlgSave.ShowDialog() == DialogResult.OK) {
                    string strInitialDirectory = Path.GetDirectoryName(dlgSave.FileName);
                    // Whatever extension the user typed is dropped and replaced, so "report.txt"
                    // becomes "report.xls" for an Excel document.
                    string strFileName = Path.GetFileNameWithoutExtension(dlgSave.FileName);

                    // The same two inputs used for the filter pick the forced extension. An
                    // unknown ModuleType leaves the box unchanged even after the user chose a
                    // file. Setting the box text raises TextChanged, which re-runs the OK check.
                    if (this.rbtnDocument.Checked) {
                        if (this.ModuleType == "Excel") {
                            this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".xls"));
                        }
                        else if (this.ModuleType == "Word") {
                            this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".doc"));
                        }
                    }
                    else {
                        // For example, choosing C:\a\report with Template and "Word" stores
                        // C:\a\report.dot.
                        if (this.ModuleType == "Excel") {
                            this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".xlt"));
                        }
                        else if (this.ModuleType == "Word") {
                            this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".dot"));
                        }
                    }
                }
            }
            finally {
                dlgSave.Dispose();
            }
        }
        /// <summary>
        /// Switching type rewrites only the extension of an existing path, so C:\a\b.xlt becomes
        /// C:\a\b.xls. An empty box is left empty.
        /// </summary>
        private void rbtnDocument_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share one group box, so one switch raises CheckedChanged on both.
            // Each handler acts only for the button that became checked, so the path is rewritten
            // once per switch.
            if (this.rbtnDocument.Checked && this.tbFullName.Text != string.Empty) {
                string strInitialDirectory = Path.GetDirectoryName(this.tbFullName.Text);
                string strFileName = Path.GetFileNameWithoutExtension(this.tbFullName.Text);
                if (this.ModuleType == "Excel") {
                    this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".xls"));
                    // Excel and Word are mutually exclusive here, so the return only skips the
                    // Word check.
                    return;
                }
                if (this.ModuleType == "Word") {
                    this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".doc"));
                }
            }
        }
        /// <summary>
        /// Mirrors the Document handler with template extensions. For example, C:\a\b.doc with
        /// "Word" becomes C:\a\b.dot, and an unknown ModuleType leaves the text as it was.
        /// </summary>
        private void rbtnTemplate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rbtnTemplate.Checked && this.tbFullName.Text != string.Empty) {
                string strInitialDirectory = Path.GetDirectoryName(this.tbFullName.Text);
                string strFileName = Path.GetFileNameWithoutExtension(this.tbFullName.Text);
                if (this.ModuleType == "Excel") {
                    this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".xlt"));
                    return;
                }
                if (this.ModuleType == "Word") {
                    this.tbFullName.Text = Path.Combine(strInitialDirectory, (strFileName + ".dot"));
                }
            }
        }
        /// <summary>
        /// OK becomes usable only when the path, the property name and the property value are all
        /// non-blank after trimming, because the property added in btnOK_Click needs all three.
        /// </summary>
        private void CheckOKButton() {
            if (this.tbFullName.Text.Trim() != string.Empty && 
                this.tbPropertyName.Text.Trim() != string.Empty && 
                this.tbPropertyValue.Text.Trim() != string.Empty) {
                this.btnOK.Enabled = true;
            }
            else {
                this.btnOK.Enabled = false;
            }
        }
        /// <summary>
        /// These three handlers run on every keystroke and also when browse or a radio switch
        /// rewrites the path, so OK is rechecked after each of those.
        /// </summary>
        private void tbFullName_TextChanged(object sender, System.EventArgs e)
        {
            CheckOKButton();
        }
        private void tbPropertyName_TextChanged(object sender, System.EventArgs e)
        {
            CheckOKButton();
        }
        private void tbPropertyValue_TextChanged(object sender, System.EventArgs e)
        {
            CheckOKButton();
        }
        #endregion
        /// <summary>
        /// Numeric values are passed to Office late bound, so each member must equal the host's own
        /// constant. xlExcel5 and xlExcel7 share 39, so either name sends the same value.
        /// </summary>
        private enum ExcelFileFormat {
            /// <summary>
            /// Of these members only xlWorkbookNormal, for documents, and xlTemplate, for
            /// templates, are passed, both as the second SaveAs argument in btnOK_Click.
            /// </summary>
            xlAddIn = 18,
            xlCSV = 6,
            xlCSVMac = 22,
            xlCSVMSDOS = 24,
            xlCSVWindows = 23,
            xlCurrentPlatformText = -4158,
            xlDBF2 = 7,
            xlDBF3 = 8,
            xlDBF4 = 11,
            xlDIF = 9,
            xlExcel2 = 16,
            xlExcel2FarEast = 27,
            xlExcel3 = 29,
            xlExcel4 = 33,
            xlExcel4Workbook = 35,
            xlExcel5 = 39,
            xlExcel7 = 39,
            xlExcel9795 = 43,
            xlHtml = 44,
            xlIntlAddIn = 26,
            xlIntlMacro = 25,
            xlSYLK = 2,
            xlTemplate = 17,
            xlTextMac = 19,
            xlTextMSDOS = 21,
            xlTextPrinter = 36,
            xlTextWindows = 20,
            xlUnicodeText = 42,
            xlWJ2WD1 = 14,
            xlWJ3 = 40,
            xlWJ3FJ3 = 41,
            xlWK1 = 5,
            xlWK1ALL = 31,
            xlWK1FMT = 30,
            xlWK3 = 15,
            xlWK3FM3 = 32,
            xlWK4 = 38,
            xlWKS = 4,
            xlWorkbookNormal = -4143,
            xlWorks2FarEast = 28,
            xlWQ1 = 34
        }
        /// <summary>
        /// wdFormatEncodedText and wdFormatUnicodeText share 7, so either name sends the same
        /// value.
        /// </summary>
        private enum WordSaveFormat {
            /// <summary>
            /// Only wdFormatDocument and wdFormatTemplate are passed, as the SaveAs format in
            /// btnOK_Click.
            /// </summary>
            wdFormatDocument = 0,
            wdFormatDOSText = 4,
            wdFormatDOSTextLineBreaks = 5,
            wdFormatEncodedText = 7,
            wdFormatHTML = 8,
            wdFormatRTF = 6,
            wdFormatTemplate = 1,
            wdFormatText = 2,
            wdFormatTextLineBreaks = 3,
            wdFormatUnicodeText = 7           
        }
        /// <summary>
        /// Only offPropertyTypeString is used, for the custom property value.
        /// </summary>
        private enum DocProperties {
            offPropertyTypeBoolean = 2,
            offPropertyTypeDate = 3,
            offPropertyTypeFloat = 5,
            offPropertyTypeNumber = 1,
            offPropertyTypeString = 4
        }
        /// <summary>
        /// Checks that the folder exists and confirms any overwrite, then runs the Excel or Word
        /// branch chosen by ModuleType. Each branch attaches to or starts the host, refuses a path
        /// already open, adds a workbook or document, sets the custom property and saves it. Errors
        /// inside a branch are shown by that branch's own catch, so its finally block still
        /// releases the COM objects. Other errors reach the outer catch.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A bare name such as "b.xls" has an empty directory part, which Directory.Exists
                // reports as missing, so a full path is needed to pass the next check.
                string strFullName = this.tbFullName.Text.Trim();
                // Only the folder must already exist. The file itself may be missing, and the
                // dialog does not check for it.
                if (!Directory.Exists(Path.GetDirectoryName(strFullName))) {
                    // The message is shown by the outer catch at the end of the method, and
                    // nothing is created.
                    throw new ApplicationException("The '" + Path.GetDirectoryName(strFullName) + "' directory doesn't exist.");
                }

                // The dialog's own overwrite prompt was turned off in btnBrowse_Click, so this is
                // the only confirmation the user sees.
                if (File.Exists(strFullName)) {
                    if (MessageBox.Show("The '" + strFullName + "' file already exists.\r\nWould you like to rewrite it?", "Add-in Express .NET", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        try {
                            // The file is excluded from the designer before it is deleted.
                            // Failures of either step are ignored, so a locked file only surfaces
                            // later, when SaveAs fails.
                            this.Designer.ExcludeDocument(strFullName);
                            File.Delete(strFullName);
                        }
                        catch {
                        }
                    }
                    else {
                        // Declining the overwrite leaves the existing file untouched and creates
                        // nothing.
                        return;
                    }
                }

                // Stays true only when no running instance was found and a new one is created
                // below; the finally blocks read it to decide whether to call Quit.
                bool flag = true;

                // The two branches test ModuleType separately and at most one can match. Any other
                // value runs neither branch and creates nothing.
                if (this.ModuleType == "Excel") {
                    object objApp = null;
                    object objWbs = null;
                    object objDoc = null;
                    object objDocProps = null;
                    object objDocProp = null;

                    // The ProgID is looked up by host index, so both Excel and Word use the same
                    // start or attach sequence.
                    string AppName = Consts.obdelixOfficeProgIDs[(int)Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
                    // The outer try/finally releases every reference that was assigned, even when
                    // the inner catch is bypassed.
                    try {
                        try {
                            // GetActiveObject throws when no instance is registered as running, so
                            // the failure is swallowed and objApp staying null means a new
                            // instance must be started.
                            objApp = Marshal.GetActiveObject(AppName);
                        }
                        catch {
                        }

                        // Clearing flag marks the instance as one the user already had open, so
                        // the finally block will not quit it.
                        if (objApp != null) {
                            flag = false;
                        }
                        else {
                            // With throwOnError false, an unregistered ProgID yields null instead
                            // of throwing. CreateInstance then throws outside the inner try, so
                            // the error passes through the finally to the outer catch.
                            Type t = Type.GetTypeFromProgID(AppName, false);
                            objApp = Activator.CreateInstance(t);
                        }

                        try {
                            // Every host member is reached by reflection on the COM object, so a
                            // misspelled member name fails only at run time.
                            objWbs = objApp.GetType().InvokeMember("Workbooks", BindingFlags.Public | BindingFlags.GetProperty, null, objApp, null);

                            // A workbook already open under this path would clash with SaveAs, so
                            // creation is refused and the message is shown by the catch below.
                            if (this.Designer.FindDocument(objWbs, strFullName) == null) {
                                // Passing Type.Missing for the template argument lets Excel create
                                // its default new workbook.
                                objDoc = objWbs.GetType().InvokeMember("Add", BindingFlags.Public | BindingFlags.InvokeMethod, null, objWbs, new object[] {System.Type.Missing});

                                objDocProps = objDoc.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.Public | BindingFlags.GetProperty, null, objDoc, null);
                                // Arguments follow the Office Add order: name, LinkToContent
                                // false, string type, value, and no link source. The trimmed text
                                // is used, so surrounding spaces never reach the document.
                                objDocProp = objDocProps.GetType().InvokeMember("Add", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDocProps, new object[] {this.tbPropertyName.Text.Trim(), false, DocProperties.offPropertyTypeString, this.tbPropertyValue.Text.Trim(), false});

                                // For example, a Template choice with path C:\a\b.xlt is saved as
                                // C:\a\b.xlt in template format.
                                if (this.rbtnDocument.Checked) {
                                    // xlWorkbookNormal gives a normal workbook and xlTemplate a
                                    // template, chosen by the same radio button that set the
                                    // extension in the path.
                                    objDoc.GetType().InvokeMember("SaveAs", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDoc, new object[] {strFullName, ExcelFileFormat.xlWorkbookNormal});
                                }
                                else {
                                    objDoc.GetType().InvokeMember("SaveAs", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDoc, new object[] {strFullName, ExcelFileFormat.xlTemplate});
                                }
                            }
                            else {
                                // Caught by the catch just below, which shows the message. The
                                // finally block then releases the Workbooks collection and quits
                                // the instance if this method started it.
                                throw new ApplicationException("Error: The '" + strFullName + "' workbook is already opened.");
                            }
                        }
                        catch (System.Exception exVBA) {
                            // The exception is not rethrown, so the outer catch does not show the
                            // same message a second time.
                            MessageBox.Show(exVBA.Message, "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    finally {
                        // COM references are released child first, from the property back up to
                        // the application, and each is checked for null because a failure can
                        // leave any later one unassigned.
                        if (objDocProp != null) {
                            Globals.ReleaseComObject(objDocProp);
                        }
                        if (objDocProps != null) {
                            Globals.ReleaseComObject(objDocProps);
                        }
                        if (objDoc != null) {
                            Globals.ReleaseComObject(objDoc);
                        }
                        if (objWbs != null) {
                            Globals.ReleaseComObject(objWbs);
                        }
                        if (objApp != null) {
                            // Quit only when this method started the application itself; an
                            // instance found with GetActiveObject stays running because flag was
                            // cleared for it, so the user's open work is left alone.
                            if (flag) {
                                // Quit runs before the application reference is released, because
                                // it needs the live reference.
                                objApp.GetType().InvokeMember("Quit", BindingFlags.Public | BindingFlags.InvokeMethod, null, objApp, null);
                            }
                            Globals.ReleaseComObject(objApp);
                        }
                    }
                }

                // Follows the Excel branch step for step, with Documents in place of Workbooks and
                // with the document-or-template choice made at Add rather than only at SaveAs.
                if (this.ModuleType == "Word") {
                    object objApp = null;
                    object objDocs = null;
                    object objDoc = null;
                    object objDocProps = null;
                    object objDocProp = null;

                    // This is the same ProgID lookup as the Excel branch, using the Word host
                    // index.
                    string AppName = Consts.obdelixOfficeProgIDs[(int)Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaWord)];
                    try {
                        try {
                            // As with Excel, a failed attach is swallowed and leaves objApp null,
                            // so a new instance is started.
                            objApp = Marshal.GetActiveObject(AppName);
                        }
                        catch {
                        }

                        // flag was set to true before either branch, and only one branch runs, so
                        // this branch sees its original value.
                        if (objApp != null) {
                            flag = false;
                        }
                        else {
                            Type t = Type.GetTypeFromProgID(AppName, false);
                            objApp = Activator.CreateInstance(t);
                        }

                        try {
                            objDocs = objApp.GetType().InvokeMember("Documents", BindingFlags.Public | BindingFlags.GetProperty, null, objApp, null);

                            // The check runs against Word's open Documents collection, so a
                            // document already open under this path is refused before anything is
                            // added.
                            if (this.Designer.FindDocument(objDocs, strFullName) == null) {
                                if (this.rbtnDocument.Checked) {
                                    // The second Add argument is NewTemplate: false creates a
                                    // document and true creates a template, so the saved format
                                    // below must match it.
                                    objDoc = objDocs.GetType().InvokeMember("Add", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDocs, new object[] {System.Type.Missing, false, System.Type.Missing, System.Type.Missing});
                                }
                                else {
                                    objDoc = objDocs.GetType().InvokeMember("Add", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDocs, new object[] {System.Type.Missing, true, System.Type.Missing, System.Type.Missing});
                                }

                                objDocProps = objDoc.GetType().InvokeMember("CustomDocumentProperties", BindingFlags.Public | BindingFlags.GetProperty, null, objDoc, null);

                                // The arguments are the same as in the Excel branch: the trimmed
                                // name, no link to content, string type, the trimmed value and no
                                // link source.
                                objDocProp = objDocProps.GetType().InvokeMember("Add", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDocProps, new object[] {this.tbPropertyName.Text.Trim(), false, DocProperties.offPropertyTypeString, this.tbPropertyValue.Text.Trim(), false});
                                
                                // For example, with Template checked the document was added with
                                // NewTemplate true and is saved as wdFormatTemplate under a .dot
                                // path.
                                if (this.rbtnDocument.Checked) {
                                    objDoc.GetType().InvokeMember("SaveAs", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDoc, new object[] {strFullName, WordSaveFormat.wdFormatDocument});
                                }
                                else {
                                    objDoc.GetType().InvokeMember("SaveAs", BindingFlags.Public | BindingFlags.InvokeMethod, null, objDoc, new object[] {strFullName, WordSaveFormat.wdFormatTemplate});
                                }
                            }
                            else {
                                // Handled by the catch below, like the Excel message about an open
                                // workbook.
                                throw new ApplicationException("Error: The '" + strFullName + "' document is already opened.");
                            }
                        }
                        catch (System.Exception exVBA) {
                            // The message is shown here and not rethrown, so the release in the
                            // finally block below runs once the box is closed.
                            MessageBox.Show(exVBA.Message, "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    finally {
                        // References are released in the same child-first order as the Excel
                        // branch.
                        if (objDocProp != null) {
                            Globals.ReleaseComObject(objDocProp);
                        }
                        if (objDocProps != null) {
                            Globals.ReleaseComObject(objDocProps);
                        }
                        if (objDoc != null) {
                            Globals.ReleaseComObject(objDoc);
                        }
                        if (objDocs != null) {
                            Globals.ReleaseComObject(objDocs);
                        }
                        if (objApp != null) {
                            // A Word instance found already running is left open, as in the Excel
                            // branch.
                            if (flag) {
                                objApp.GetType().InvokeMember("Quit", BindingFlags.Public | BindingFlags.InvokeMethod, null, objApp, null);
                            }
                            Globals.ReleaseComObject(objApp);
                        }
                    }
                }
            }
            catch (System.Exception exVBA) {
                // This catch shows the missing-directory message, host start-up failures and any
                // other error not caught inside a branch. Nothing is rethrown to the caller.
                MessageBox.Show(exVBA.Message, "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
    #endregion
}
