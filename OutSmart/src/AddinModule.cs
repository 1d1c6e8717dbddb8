/*
 * Runs an Outlook add-in that adds two toolbars, one to mail explorer windows and one to inspector
 * windows, each with an add-email button, an address-book button and a contact search box.
 * InitializeComponent builds these controls and wires their events. When startup completes, the
 * Outlook application is handed to OutlookManager and new inspectors are watched. Explorer
 * selection and folder changes keep the explorer's add-email button in step with the selection.
 * Each toolbar command must pass QuasaRaManager's version check and login, then logs itself and
 * opens a form: a per-message add-email dialog, or one shared address book window held by
 * WindowManager, which closes all its windows at shutdown.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObroVik.MSO;
using Microsoft.Office.Interop.Outlook;

using QuasaRa.Addins.Common;

namespace OutSmart
{
    /// <summary>
    ///   Represents the Add-in Express module class.
    /// </summary>
    /// <remarks>
    ///   Please, be aware that all public methods of the module class are displayed
    ///   in the Macros dialog box. So if you want some methods not to be displayed there,
    ///   you should declare them as private.
    /// </remarks>
    [ProgId("OutSmart.AddinModule")]
    [Guid("D84A2EB1-F99A-4785-9FF0-10E212FA2973")]
    [RunInstaller(true)]
    public partial class AddinModule : OBDELIXAddinModule
    {
        /// <summary>
        /// Explorer toolbar; the folder-switch handler disables it as a whole when the active
        /// explorer's view cannot be read.
        /// </summary>
        private OBDELIXOlExplorerCommandBar mailExplorerCommandBar;
        /// <summary>
        /// Kept in a field rather than a local so the Inspectors wrapper stays referenced for as
        /// long as the NewInspector handler is attached; a collected wrapper would stop delivering
        /// the event.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Inspectors inspectors;

        #region designer generated code
        /// <summary>
        /// Shared 16x16 icons for both toolbars: the add-email buttons use index 0 and the
        /// address-book buttons use index 1.
        /// </summary>
        private System.Windows.Forms.ImageList scImageList;
        private OBDELIXCommandBarButton btnMailExplorerAddEmail;
        private OBDELIXCommandBarButton btnMailExplorerAddressBook;
        /// <summary>
        /// Each Change opens the address book with the typed text and adds that text to the combo's
        /// item list if it is not already there.
        /// </summary>
        private OBDELIXCommandBarComboBox comboMailExplorerAddressSearch;
        /// <summary>
        /// One bar shared by all inspectors; inspectors_NewInspector hides or shows it according to
        /// the editor of each newly opened inspector.
        /// </summary>
        private OBDELIXOlInspectorCommandBar mailInspectorCommandBar;
        private OBDELIXCommandBarButton btnMailInspectorAddEmail;
        private OBDELIXCommandBarButton btnMailInspectorAddressBook;
        private OBDELIXCommandBarComboBox comboMailInspectorAddressSearch;
        /// <summary>
        /// Source of the explorer folder-switch and selection-change events that drive the
        /// add-email button state.
        /// </summary>
        private OBDELIXOutlookAppEvents obdelixOutlookEvents;
        private IContainer components;

        /// <summary>
        /// ProductName and Version are passed unchanged to every version check and toolbar-command
        /// log call below.
        /// </summary>
        private string ProductName = "OUTLOOK_TOOLBAR";
        private string Version = "010200";

        public AddinModule()
        {
            // Builds and wires all toolbar controls before the host loads the module.
            InitializeComponent();
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddinModule));
            this.mailExplorerCommandBar = new ObroVik.MSO.OBDELIXOlExplorerCommandBar(this.components);
            this.btnMailExplorerAddEmail = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.scImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnMailExplorerAddressBook = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.comboMailExplorerAddressSearch = new ObroVik.MSO.OBDELIXCommandBarComboBox(this.components);
            this.obdelixOutlookEvents = new ObroVik.MSO.OBDELIXOutlookAppEvents(this.components);
            this.mailInspectorCommandBar = new ObroVik.MSO.OBDELIXOlInspectorCommandBar(this.components);
            this.btnMailInspectorAddEmail = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.btnMailInspectorAddressBook = new ObroVik.MSO.OBDELIXCommandBarButton(this.components);
            this.comboMailInspectorAddressSearch = new ObroVik.MSO.OBDELIXCommandBarComboBox(this.components);
            // 
            // mailExplorerCommandBar
            // 
            this.mailExplorerCommandBar.CommandBarName = "QuasaRa OutSmart";
            this.mailExplorerCommandBar.CommandBarTag = "d598f7d5-9f9c-4bc0-b8ba-124760014ad1";
            this.mailExplorerCommandBar.Controls.Add(this.btnMailExplorerAddEmail);
            this.mailExplorerCommandBar.Controls.Add(this.btnMailExplorerAddressBook);
            this.mailExplorerCommandBar.Controls.Add(this.comboMailExplorerAddressSearch);
            this.mailExplorerCommandBar.Position = ObroVik.MSO.OBDELIXMsoBarPosition.obdelixMsoBarTop;
            this.mailExplorerCommandBar.Temporary = true;
            this.mailExplorerCommandBar.UpdateCounter = 7;
            // 
            // btnMailExplorerAddEmail
            // 
            this.btnMailExplorerAddEmail.Caption = "Add E-mail(s) to QuasaRa...";
            this.btnMailExplorerAddEmail.ControlTag = "3a63a3f0-f2a2-4ee6-bc49-ce7da15a20f5";
            this.btnMailExplorerAddEmail.Image = 0;
            this.btnMailExplorerAddEmail.ImageList = this.scImageList;
            this.btnMailExplorerAddEmail.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMailExplorerAddEmail.Style = ObroVik.MSO.OBDELIXMsoButtonStyle.obdelixMsoButtonIconAndCaption;
            this.btnMailExplorerAddEmail.Temporary = true;
            this.btnMailExplorerAddEmail.TooltipText = "Add the selected e-mail(s) to QuasaRa";
            this.btnMailExplorerAddEmail.UpdateCounter = 10;
            this.btnMailExplorerAddEmail.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.btnMailExplorerAddEmail_Click);
            // 
            // scImageList
            // 
            this.scImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.scImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("scImageList.ImageStream")));
            this.scImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnMailExplorerAddressBook
            // 
            this.btnMailExplorerAddressBook.BeginGroup = true;
            this.btnMailExplorerAddressBook.ControlTag = "2a25bf15-e86c-473c-91df-85dea6486cee";
            this.btnMailExplorerAddressBook.Image = 1;
            this.btnMailExplorerAddressBook.ImageList = this.scImageList;
            this.btnMailExplorerAddressBook.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMailExplorerAddressBook.Style = ObroVik.MSO.OBDELIXMsoButtonStyle.obdelixMsoButtonIcon;
            this.btnMailExplorerAddressBook.Temporary = true;
            this.btnMailExplorerAddressBook.TooltipText = "Open the QuasaRa address book.";
            this.btnMailExplorerAddressBook.UpdateCounter = 8;
            this.btnMailExplorerAddressBook.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.btnMailExplorerAddressBook_Click);
            // 
            // comboMailExplorerAddressSearch
            // 
            this.comboMailExplorerAddressSearch.ControlTag = "93430cec-8ec5-4637-ad24-6c931117abc3";
            this.comboMailExplorerAddressSearch.Temporary = true;
            this.comboMailExplorerAddressSearch.Text = "Type a contact to find";
            this.comboMailExplorerAddressSearch.UpdateCounter = 7;
            this.comboMailExplorerAddressSearch.Width = 150;
            this.comboMailExplorerAddressSearch.Change += new ObroVik.MSO.OBDELIXChange_EventHandler(this.comboMailExplorerAddressSearch_Change);
            // 
            // obdelixOutlookEvents
            // 
            this.obdelixOutlookEvents.ExplorerFolderSwitch += new ObroVik.MSO.OBDELIXOlExplorer_EventHandler(this.obdelixOutlookEvents_ExplorerFolderSwitch);
            this.obdelixOutlookEvents.ExplorerSelectionChange += new ObroVik.MSO.OBDELIXOlExplorer_EventHandler(this.obdelixOutlookEvents_ExplorerSelectionChange);
            // 
            // mailInspectorCommandBar
            // 
            this.mailInspectorCommandBar.CommandBarName = "QuasaRa OutSmart for E-Mail";
            this.mailInspectorCommandBar.CommandBarTag = "aa433f88-50aa-4dcf-af4a-b403f2490b9f";
            this.mailInspectorCommandBar.Controls.Add(this.btnMailInspectorAddEmail);
            this.mailInspectorCommandBar.Controls.Add(this.btnMailInspectorAddressBook);
            this.mailInspectorCommandBar.Controls.Add(this.comboMailInspectorAddressSearch);
            this.mailInspectorCommandBar.Position = ObroVik.MSO.OBDELIXMsoBarPosition.obdelixMsoBarTop;
            this.mailInspectorCommandBar.Temporary = true;
            this.mailInspectorCommandBar.UpdateCounter = 7;
            // 
            // btnMailInspectorAddEmail
            // 
            this.btnMailInspectorAddEmail.Caption = "Send and Add to QuasaRa...";
            this.btnMailInspectorAddEmail.ControlTag = "9c296799-d41d-4dfe-b76b-d45f095033fb";
            this.btnMailInspectorAddEmail.Image = 0;
            this.btnMailInspectorAddEmail.ImageList = this.scImageList;
            this.btnMailInspectorAddEmail.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMailInspectorAddEmail.Style = ObroVik.MSO.OBDELIXMsoButtonStyle.obdelixMsoButtonIconAndCaption;
            this.btnMailInspectorAddEmail.Temporary = true;
            this.btnMailInspectorAddEmail.UpdateCounter = 8;
            this.btnMailInspectorAddEmail.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.btnMailInspectorAddEmail_Click);
            // 
            // btnMailInspectorAddressBook
            // 
            this.btnMailInspectorAddressBook.BeginGroup = true;
            this.btnMailInspectorAddressBook.ControlTag = "871650f8-6847-4742-935d-e267c07a5c66";
            this.btnMailInspectorAddressBook.Image = 1;
            this.btnMailInspectorAddressBook.ImageList = this.scImageList;
            this.btnMailInspectorAddressBook.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnMailInspectorAddressBook.Style = ObroVik.MSO.OBDELIXMsoButtonStyle.obdelixMsoButtonIcon;
            this.btnMailInspectorAddressBook.Temporary = true;
            this.btnMailInspectorAddressBook.TooltipText = "Open the QuasaRa Address Book";
            this.btnMailInspectorAddressBook.UpdateCounter = 9;
            this.btnMailInspectorAddressBook.Click += new ObroVik.MSO.OBDELIXClick_EventHandler(this.btnMailInspectorAddressBook_Click);
            // 
            // comboMailInspectorAddressSearch
            // 
            this.comboMailInspectorAddressSearch.ControlTag = "665477b3-7108-461d-a5ad-7bb200a48f76";
            this.comboMailInspectorAddressSearch.Temporary = true;
            this.comboMailInspectorAddressSearch.Text = "Type a contact to find";
            this.comboMailInspectorAddressSearch.UpdateCounter = 7;
            this.comboMailInspectorAddressSearch.Width = 150;
            this.comboMailInspectorAddressSearch.Change += new ObroVik.MSO.OBDELIXChange_EventHandler(this.comboMailInspectorAddressSearch_Change);
            // 
            // AddinModule
            // 
            this.AddinName = "OutSmart";
            this.PageProgID = "OutSmart.PropertyPage";
            this.PageTitle = "QuasaRa";
            this.ShimProgID = "OutSmartShim.Proxy";
            this.SupportedApps = ObroVik.MSO.OBDELIXOfficeHostApp.ohaOutlook;
            this.AddinBeginShutdown += new ObroVik.MSO.OBDELIXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.AddinStartupComplete += new ObroVik.MSO.OBDELIXEvents_EventHandler(this.AddinModule_AddinStartupComplete);

        }

        /// <summary>
        /// Creates the container on demand so callers always get a non-null container, even if
        /// InitializeComponent has not run.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {
            if (this.components == null)
            {
                this.components = new System.ComponentModel.Container();
            }
            return this.components;
        }

        // The methods marked with these attributes will be called during the registration
        // and unregistration of the .NET add-in dll
        [System.Runtime.InteropServices.ComRegisterFunctionAttribute()]
        public static void AddinRegister(Type t)
        {
            // Called during COM registration of the assembly; both registration hooks only forward
            // the type to the base class helpers.
            OBDELIXRegister(t);
        }

        [System.Runtime.InteropServices.ComUnregisterFunctionAttribute()]
        public static void AddinUnregister(Type t)
        {
            OBDELIXUnregister(t);
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        public Microsoft.Office.Interop.Outlook._Application OutlookApp
        {
            // The as cast yields null when the host is not Outlook, so callers dereferencing this
            // property need an Outlook host.
            get { return this.HostApplication as Microsoft.Office.Interop.Outlook._Application; }
        }

        /// <summary>
        /// Same host object seen through the Application interface, which is the one used for
        /// ActiveExplorer, ActiveInspector and Inspectors throughout this class.
        /// </summary>
        public Microsoft.Office.Interop.Outlook.Application OutlookApplication
        {
            get { return this.HostApplication as Microsoft.Office.Interop.Outlook.Application; }
        }

        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            // Open add-in windows are closed first; the forced collection and finalizer wait then
            // let unreferenced COM wrappers be released before Outlook finishes shutting down.
            WindowManager.CloseAllWindows();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            // OutlookManager must receive the application before any toolbar command runs, since
            // commands call OutlookManager.GetVersion.
            OutlookManager.Application = OutlookApplication;
            inspectors = OutlookApplication.Inspectors;
            inspectors.NewInspector += new Microsoft.Office.Interop.Outlook.InspectorsEvents_NewInspectorEventHandler(this.inspectors_NewInspector);
        }

        private void obdelixOutlookEvents_ExplorerFolderSwitch(object sender, object explorer)
        {
            try
            {
                // Reading CurrentView acts as a probe: if there is no active explorer or its view
                // cannot be read, the catch disables the whole explorer toolbar.
                Microsoft.Office.Interop.Outlook.Explorer ex = OutlookApplication.ActiveExplorer();
                ex.CurrentView.ToString();
                // Refreshes the button for the new folder's selection. That handler catches its
                // own exceptions, so only the probe above can reach this catch.
                obdelixOutlookEvents_ExplorerSelectionChange(sender, explorer);
                ex = null;
            }
            catch
            {
                mailExplorerCommandBar.Enabled = false;
            }
        }

        private void obdelixOutlookEvents_ExplorerSelectionChange(object sender, object explorer)
        {
            Microsoft.Office.Interop.Outlook.Explorer ex = null;
            Microsoft.Office.Interop.Outlook.Selection selection = null;
            try
            {
                // Reads the active explorer rather than the explorer argument, so the button
                // follows whichever explorer is active.
                ex = OutlookApplication.ActiveExplorer();

                selection = ex.Selection;
                //There is no selection
                switch (selection.Count)
                {
                    // With nothing selected the button shows caption only and is disabled; one
                    // selection uses the singular caption; more builds a count caption, for
                    // example 3 items gives "Add 3 E-mails to QuasaRa...".
                    case 0:
                        btnMailExplorerAddEmail.Caption = "Add E-mail(s) to QuasaRa...";
                        btnMailExplorerAddEmail.Style = OBDELIXMsoButtonStyle.obdelixMsoButtonCaption;
                        btnMailExplorerAddEmail.Enabled = false;
                        break;
                    case 1:
                        btnMailExplorerAddEmail.Caption = "Add E-mail to QuasaRa...";
                        btnMailExplorerAddEmail.Style = OBDELIXMsoButtonStyle.obdelixMsoButtonIconAndCaption;
                        btnMailExplorerAddEmail.Enabled = true;
                        break;
                    default:
                        btnMailExplorerAddEmail.Caption = "Add " + selection.Count + " E-mails to QuasaRa...";
                        btnMailExplorerAddEmail.Style = OBDELIXMsoButtonStyle.obdelixMsoButtonIconAndCaption;
                        btnMailExplorerAddEmail.Enabled = true;
                        break;
                }
            }
            catch (System.Exception ex2)
            {
                MessageBox.Show(ex2.Message, "QuasaRa Alert");
            }
            finally
            {
                ex = null;
                selection = null;
            }
        }

        private void inspectors_NewInspector(Microsoft.Office.Interop.Outlook.Inspector Inspector)
        {
            // The Word editor check runs per new inspector, so the shared bar's visibility follows
            // the most recently opened inspector.
            if (Inspector.EditorType == Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord)
            {
                // Unable to get events this to play nice so that the addin renders correctly
                mailInspectorCommandBar.Visible = false;
            }
            else
                mailInspectorCommandBar.Visible = true;


        }

        private void btnMailExplorerAddEmail_Click(object sender)
        {
            AddEmailsToQuasaRa();
        }

        private void btnMailInspectorAddEmail_Click(object sender)
        {
            // Exceptions from AddEmailToQuasaRa, such as a current item that is not a MailItem,
            // are shown as a message here.
            try
            {
                AddEmailToQuasaRa();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "QuasaRa Alert");
            }
        }

        /// <summary>
        /// Handles the message open in the active inspector; the finally block restores the cursor
        /// on every exit, including the early return for the Word editor.
        /// </summary>
        private void AddEmailToQuasaRa()
        {
            Microsoft.Office.Interop.Outlook.Inspector ins = null;
            Microsoft.Office.Interop.Outlook.MailItem mi = null;
            try
            {
                //Show the wait cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ins = OutlookApplication.ActiveInspector();
                if (ins.EditorType == Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord)
                {
                    MessageBox.Show("OutSmart cannot display its own windows when Word is the e-mail editor.");
                    return;
                }

                if (QuasaRaManager.IsValidVersion(ProductName, Version))
                {
                    if (QuasaRaManager.Login())
                    {

                        QuasaRaManager.LogToolbarCommand(ProductName, Version, "AddEmailToQuasaRa", OutlookManager.GetVersion());

                        // The cast throws if the open item is not a mail item; the exception
                        // reaches the click handler's message box.
                        mi = (MailItem)ins.CurrentItem;

                        //force the e-mail to be saved
                        mi.Save();
                        // The item is saved before the dialog opens, and it is sent only when the
                        // dialog returns OK; any other result leaves it saved but unsent.
                        XtraFormAddEmailToSC form = new XtraFormAddEmailToSC(mi, 1, OutlookManager.NEW_MESSAGE);
                        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            //"Send" command.  Rather than a notification as to what is going on in the form, send it here.
                            mi.Send();
                        }
                        form.Close();
                        form.Dispose();
                    }
                }
            }
            finally
            {
                ins = null;
                mi = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the explorer selection, opening one add-email dialog per mail item until a dialog
        /// reports Finished.
        /// </summary>
        private void AddEmailsToQuasaRa()
        {
            Microsoft.Office.Interop.Outlook.Explorer ex = null;
            Microsoft.Office.Interop.Outlook.Selection selection = null;
            Microsoft.Office.Interop.Outlook.MailItem mi = null;
            try
            {
                //Show the wait cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (QuasaRaManager.IsValidVersion(ProductName, Version))
                {
                    ex = OutlookApplication.ActiveExplorer();
                    selection = ex.Selection;
                    // An empty selection shows a prompt instead of logging in.
                    if (selection.Count > 0)
                    {
                        if (QuasaRaManager.Login())
                        {
                            QuasaRaManager.LogToolbarCommand(ProductName, Version, "AddEmailsToQuasaRa", OutlookManager.GetVersion());

                            foreach (object obj in selection)
                            {
                                mi = obj as MailItem;
                                // Non-mail items in the selection, such as meetings or contacts,
                                // are skipped without a dialog.
                                if (mi == null)
                                    continue;
                                // Each dialog receives the total selection count, which includes
                                // any skipped non-mail items, and is marked as an existing
                                // message.
                                XtraFormAddEmailToSC form = new XtraFormAddEmailToSC(mi, selection.Count, OutlookManager.EXISTING_MESSAGE);
                                //Show the XtraFormAddEmailToSC and let it handle the loop
                                //If a OK closes the window return a completed signal
                                form.ShowDialog();
                                // Finished stops the walk, so later selected items get no dialog.
                                if (form.Finished)
                                    break;

                                form.Close();
                                form.Dispose();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select a message to send to QuasaRa.", "QuasaRa Alert");
                    }
                }
            }
            catch (System.Exception ex2)
            {
                MessageBox.Show(ex2.Message, "QuasaRa Alert");
            }
            finally
            {
                ex = null;
                selection = null;
                mi = null;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #region Show Address Book

        /// <summary>
        /// Show the address book via button, so there is no search string
        /// </summary>
        /// <param name="sender"></param>
        private void btnMailExplorerAddressBook_Click(object sender)
        {
            // The empty string picks the string overload, so the address book opens with an empty
            // search.
            ShowAddressBook("", null);
        }

        /// <summary>
        /// Show the address book with a search from combobox
        /// </summary>
        /// <param name="sender"></param>
        private void comboMailExplorerAddressSearch_Change(object sender)
        {
            // Passing sender as object picks the combo-box overload, which reads and records the
            // typed text.
            ShowAddressBook(sender, null);
        }

        /// <summary>
        /// Show the address book via button, so there is no search string
        /// </summary>
        /// <param name="sender"></param>
        private void btnMailInspectorAddressBook_Click(object sender)
        {
            // The active inspector is passed so a newly created address book form is tied to the
            // message being edited.
            ShowAddressBook("", OutlookApplication.ActiveInspector());
        }

        /// <summary>
        /// Show the address book with a search from combobox
        /// </summary>
        /// <param name="sender"></param>
        private void comboMailInspectorAddressSearch_Change(object sender)
        {
            ShowAddressBook(sender, OutlookApplication.ActiveInspector());
        }


        /// <summary>
        /// Expects the combo box as sender; empty text does nothing, while new text is added to the
        /// combo's items once and then searched.
        /// </summary>
        private void ShowAddressBook(object sender, Microsoft.Office.Interop.Outlook.Inspector inspector)
        {
            OBDELIXCommandBarComboBox combo = sender as OBDELIXCommandBarComboBox;
            string searchText = combo.Text;

            if (searchText.Length > 0)
            {
                if (combo.Items.IndexOf(searchText) < 0)
                {
                    combo.Items.Add(searchText);
                }

                ShowAddressBook(searchText, inspector);
            }

        }

        /// <summary>
        /// The inspector argument is used only when the form is first created; later calls reuse
        /// that form, still tied to the inspector it was built with.
        /// </summary>
        private void ShowAddressBook(string searchText, Microsoft.Office.Interop.Outlook.Inspector inspector)
        {
            //Show the wait cursor
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                if (QuasaRaManager.IsValidVersion(ProductName, Version))
                {
                    if (QuasaRaManager.Login())
                    {
                        QuasaRaManager.LogToolbarCommand(ProductName, Version, "ShowAddressBook", OutlookManager.GetVersion());

                        //Only allow one address book window open at a time
                        string windowTag = "Address Book";
                        // The window list is keyed by tag, so at most one address book window
                        // exists, and it is reused until WindowManager closes it.
                        XtraFormAddressBook form = (XtraFormAddressBook)WindowManager.WindowList[windowTag];

                        if (form == null)
                        {
                            form = new XtraFormAddressBook(inspector);
                            WindowManager.WindowList.Add(windowTag, form);
                        }

                        //Show the form
                        form.Show();
                        form.BringToFront();
                        // Runs after Show so the search applies to the visible form, whether newly
                        // created or reused.
                        form.DoSearch(searchText);
                    }

                }

            }
            catch (System.Exception errMsg)
            {
                // Any failure in the version check, login, logging or form creation is shown as a
                // message, and the finally block still restores the cursor.
                MessageBox.Show(errMsg.Message, "QuasaRa Alert");
            }
            finally
            {
                //Return to the normal cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        #endregion


    }

}
