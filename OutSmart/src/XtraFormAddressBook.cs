/*
 * Searches contacts and acts on the chosen rows. The search box, the "mine" check and the "active"
 * check all call DoSearch with the current text. DoSearch gets a DataSet from
 * QuasaRaManager.FindItems, binds its first table to the grid, and then calls UpdateGUI to set the
 * grid's enabled state and the count label. Double-clicking the grid opens one detail window per
 * selected contact, found through WindowManager.WindowList. When an Outlook inspector is given, a
 * context menu adds the selected contacts' work addresses to that mail item. Both paths log in and
 * fetch each contact by CONTACT_ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTab;
using Microsoft.Office.Interop.Outlook;
using Application=Microsoft.Office.Interop.Outlook.Application;
using Recipient=Microsoft.Office.Interop.Outlook.Recipient;
using QuasaRa.Addins.Common;
using OutSmart;

namespace OutSmart
{
	/// <summary>
	/// Address book window listing contacts from QuasaRaManager searches; it can open contact
	/// details or add contacts to an open mail message.
	/// </summary>
	public class XtraFormAddressBook : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraEditors.CheckEdit checkEditActive;
		private DevExpress.XtraEditors.CheckEdit checkEditMine;
		private DevExpress.XtraEditors.TextEdit textBoxSearch;
		private System.Windows.Forms.Label labelPrompt;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemId;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccountName;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemJobTitle;
		private System.Windows.Forms.Label labelCount;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.ContextMenu gridMenu;
		private System.Windows.Forms.MenuItem menuItemAddToTo;
		private System.Windows.Forms.MenuItem menuItemAddToCc;
		private System.Windows.Forms.MenuItem menuItemAddToBcc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null unless the inspector constructor received one. AddRecipient reads it for
		/// every selected row and adds nothing while it is null.
		/// </summary>
		private Inspector mailInspector=null;

		public XtraFormAddressBook()
		{
			InitializeComponent();
			// Replaces the designer's placeholder text. The label's mouse-enter and mouse-leave
			// handlers later swap this text with the server name and back.
			this.labelUser.Text="You are logged into "+QuasaRaManager.Organization+" as "+QuasaRaManager.User;
			this.mailInspector=null;
		}
		/// <summary>
		/// Passing null behaves like the parameterless constructor, with no recipient menu on the
		/// grid.
		/// </summary>
		public XtraFormAddressBook(Inspector inspector)
		{
			InitializeComponent();
			this.labelUser.Text="You are logged into "+QuasaRaManager.Organization+" as "+QuasaRaManager.User;
			this.mailInspector=inspector;
			if (inspector!=null)
			{
				// This is the only place the grid gets a context menu, so the To/Cc/Bcc items
				// exist only for windows opened with an inspector.
				this.gridControl1.ContextMenu=this.gridMenu;
			}

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XtraFormAddressBook));
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.labelCount = new System.Windows.Forms.Label();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridViewItems1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnItemId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnItemJobTitle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditMine = new DevExpress.XtraEditors.CheckEdit();
			this.labelPrompt = new System.Windows.Forms.Label();
			this.textBoxSearch = new DevExpress.XtraEditors.TextEdit();
			this.gridMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemAddToTo = new System.Windows.Forms.MenuItem();
			this.menuItemAddToCc = new System.Windows.Forms.MenuItem();
			this.menuItemAddToBcc = new System.Windows.Forms.MenuItem();
			this.labelUser = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl1.Location = new System.Drawing.Point(0, -22);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(576, 359);
			this.xtraTabControl1.TabIndex = 100;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.labelCount);
			this.xtraTabPage1.Controls.Add(this.gridControl1);
			this.xtraTabPage1.Controls.Add(this.checkEditActive);
			this.xtraTabPage1.Controls.Add(this.checkEditMine);
			this.xtraTabPage1.Controls.Add(this.labelPrompt);
			this.xtraTabPage1.Controls.Add(this.textBoxSearch);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(567, 329);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// labelCount
			// 
			this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCount.Location = new System.Drawing.Point(8, 311);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(320, 16);
			this.labelCount.TabIndex = 106;
			this.labelCount.Text = "No items.";
			// 
			// gridControl1
			// 
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			// 
			// gridControl1.EmbeddedNavigator
			// 
			this.gridControl1.EmbeddedNavigator.Name = "";
			this.gridControl1.Location = new System.Drawing.Point(7, 48);
			this.gridControl1.MainView = this.gridViewItems1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemImageComboBox1,
																												 this.repositoryItemCheckEdit1});
			this.gridControl1.Size = new System.Drawing.Size(549, 261);
			this.gridControl1.TabIndex = 3;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                        this.gridViewItems1});
			this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
			// 
			// gridViewItems1
			// 
			this.gridViewItems1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                                  this.gridColumnItemId,
                                                                                                  this.gridColumnItemName,
                                                                                                  this.gridColumnItemJobTitle,
                                                                                                  this.gridColumnAccountName});
			this.gridViewItems1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.gridViewItems1.GridControl = this.gridControl1;
			this.gridViewItems1.Name = "gridViewItems1";
			this.gridViewItems1.OptionsCustomization.AllowFilter = false;
			this.gridViewItems1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewItems1.OptionsView.ShowDetailButtons = false;
			this.gridViewItems1.OptionsView.ShowFilterPanel = false;
			this.gridViewItems1.OptionsView.ShowGroupPanel = false;
			this.gridViewItems1.OptionsView.ShowIndicator = false;
			this.gridViewItems1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										   new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnItemName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnItemId
			// 
			this.gridColumnItemId.Caption = "ID";
			this.gridColumnItemId.FieldName = "CONTACT_ID";
			this.gridColumnItemId.Name = "gridColumnItemId";
			this.gridColumnItemId.OptionsColumn.AllowEdit = false;
			this.gridColumnItemId.OptionsColumn.ReadOnly = true;
			// 
			// gridColumnItemName
			// 
			this.gridColumnItemName.Caption = "Name";
			this.gridColumnItemName.FieldName = "NAME";
			this.gridColumnItemName.Name = "gridColumnItemName";
			this.gridColumnItemName.OptionsColumn.AllowEdit = false;
			this.gridColumnItemName.OptionsColumn.ReadOnly = true;
			this.gridColumnItemName.Visible = true;
			this.gridColumnItemName.VisibleIndex = 0;
			this.gridColumnItemName.Width = 150;
			// 
			// gridColumnItemJobTitle
			// 
			this.gridColumnItemJobTitle.Caption = "Job Title";
			this.gridColumnItemJobTitle.FieldName = "JOB_TITLE";
			this.gridColumnItemJobTitle.Name = "gridColumnItemJobTitle";
			this.gridColumnItemJobTitle.OptionsColumn.AllowEdit = false;
			this.gridColumnItemJobTitle.OptionsColumn.ReadOnly = true;
			this.gridColumnItemJobTitle.Visible = true;
			this.gridColumnItemJobTitle.VisibleIndex = 1;
			this.gridColumnItemJobTitle.Width = 188;
			// 
			// gridColumnAccountName
			// 
			this.gridColumnAccountName.Caption = "Account Name";
			this.gridColumnAccountName.FieldName = "ACCOUNT_NAME";
			this.gridColumnAccountName.Name = "gridColumnAccountName";
			this.gridColumnAccountName.OptionsColumn.AllowEdit = false;
			this.gridColumnAccountName.OptionsColumn.ReadOnly = true;
			this.gridColumnAccountName.Visible = true;
			this.gridColumnAccountName.VisibleIndex = 2;
			this.gridColumnAccountName.Width = 212;
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.AutoHeight = false;
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox1.Items.AddRange(new object[] {
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Account", "Account", 2),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contact", "Contact", 3),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Project", "Project", 6),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Opportunity", "Opportunity", 4),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Order", "Order", 5)});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.ReadOnly = true;
			this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Caption = "";
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			// 
			// checkEditActive
			// 
			this.checkEditActive.EditValue = true;
			this.checkEditActive.Location = new System.Drawing.Point(184, 26);
			this.checkEditActive.Name = "checkEditActive";
			this.checkEditActive.Properties.Caption = "Show only active";
			this.checkEditActive.Size = new System.Drawing.Size(104, 19);
			this.checkEditActive.TabIndex = 2;
			this.checkEditActive.CheckedChanged += new System.EventHandler(this.checkEditActive_CheckedChanged);
			// 
			// checkEditMine
			// 
			this.checkEditMine.Location = new System.Drawing.Point(184, 8);
			this.checkEditMine.Name = "checkEditMine";
			this.checkEditMine.Properties.Caption = "Show only mine";
			this.checkEditMine.Size = new System.Drawing.Size(104, 19);
			this.checkEditMine.TabIndex = 1;
			this.checkEditMine.CheckedChanged += new System.EventHandler(this.checkEditMine_CheckedChanged);
			// 
			// labelPrompt
			// 
			this.labelPrompt.BackColor = System.Drawing.Color.Transparent;
			this.labelPrompt.Location = new System.Drawing.Point(8, 19);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(48, 16);
			this.labelPrompt.TabIndex = 105;
			this.labelPrompt.Text = "Search:";
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.EditValue = "";
			this.textBoxSearch.Location = new System.Drawing.Point(56, 16);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(112, 20);
			this.textBoxSearch.TabIndex = 0;
			this.textBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearch_KeyPress);
			// 
			// gridMenu
			// 
			this.gridMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemAddToTo,
																					 this.menuItemAddToCc,
																					 this.menuItemAddToBcc});
			// 
			// menuItemAddToTo
			// 
			this.menuItemAddToTo.Index = 0;
			this.menuItemAddToTo.Text = "Add to To:";
			this.menuItemAddToTo.Click += new System.EventHandler(this.menuItemAddToTo_Click);
			// 
			// menuItemAddToCc
			// 
			this.menuItemAddToCc.Index = 1;
			this.menuItemAddToCc.Text = "Add to Cc:";
			this.menuItemAddToCc.Click += new System.EventHandler(this.menuItemAddToCc_Click);
			// 
			// menuItemAddToBcc
			// 
			this.menuItemAddToBcc.Index = 2;
			this.menuItemAddToBcc.Text = "Add to Bcc:";
			this.menuItemAddToBcc.Click += new System.EventHandler(this.menuItemAddToBcc_Click);
			// 
			// labelUser
			// 
			this.labelUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelUser.ForeColor = System.Drawing.Color.Gray;
			this.labelUser.Location = new System.Drawing.Point(8, 340);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(552, 16);
			this.labelUser.TabIndex = 102;
			this.labelUser.Text = "You are logged into <organization> as <username>";
			this.labelUser.MouseEnter += new System.EventHandler(this.labelUser_MouseEnter);
			this.labelUser.MouseLeave += new System.EventHandler(this.labelUser_MouseLeave);
			// 
			// XtraFormAddressBook
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(568, 358);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.labelUser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "XtraFormAddressBook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "QuasaRa Address Book";
			this.Closed += new System.EventHandler(this.XtraFormAddressBook_Closed);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Public so callers can open the window with a search already run; the text box is synced
		/// to the given text first.
		/// </summary>
		public void DoSearch(string searchText)
		{
			try
			{
				// The wait cursor is set before any work, and the finally block resets it on both
				// success and failure.
				Cursor.Current=Cursors.WaitCursor;
				this.textBoxSearch.Text=searchText;
				// An empty search clears the grid rather than querying for everything; a null
				// searchText throws and is reported by the catch.
				if (searchText.Length>0)
				{
					DataSet ds=QuasaRaManager.FindItems("Contact",searchText,this.checkEditMine.Checked,this.checkEditActive.Checked);
					// The grid's columns read the CONTACT_ID, NAME, JOB_TITLE and ACCOUNT_NAME
					// fields from this table. Columns missing from the result just show empty.
					this.gridControl1.DataSource=ds.Tables[0];
					// The key is set after the table is bound and only when a search runs; a
					// duplicate CONTACT_ID in the result throws here and the message box reports
					// it.
					ds.Tables[0].PrimaryKey=new DataColumn[] {ds.Tables[0].Columns["CONTACT_ID"]};
				}
				else
				{
					this.gridControl1.DataSource=null;
				}
				// This runs in both branches, so clearing the search also disables the grid and
				// sets the label to "No items".
				UpdateGUI();
			}
			catch (System.Exception exc)
			{
				// Errors from FindItems, binding or the key assignment end up here. UpdateGUI is
				// then skipped.
				MessageBox.Show(exc.Message);
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		private void UpdateGUI()
		{
			// The grid is disabled when empty, so double-click and the context menu cannot act on
			// a missing row.
			this.gridControl1.Enabled=(this.gridViewItems1.RowCount>0);
			// RowCount is read after binding, so it reflects the newly bound table.
			this.labelCount.Text=GetItemCountString(this.gridViewItems1.RowCount);
		}

		/// <summary>
		/// Maps a row count to label text: 0 gives "No items", 1 gives "1 item", and 7 gives "7
		/// items". Negative values fall to the default case, so -1 gives "-1 items".
		/// </summary>
		internal static string GetItemCountString(int count)
		{
			string returnText="";
			switch (count)
			{
				case 0:
					returnText="No items";
					break;
				case 1:
					returnText="1 item";
					break;
				default:
					returnText=Convert.ToString(count)+" items";
					break;
			}
			return returnText;
		}

		private void textBoxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the search and is marked handled so it is not processed further.
			if (e.KeyChar=='\r')
			{
				DoSearch(this.textBoxSearch.Text);
				e.Handled=true;
			}
		}

		private void checkEditMine_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the filter re-queries with the current text. With an empty box it only
			// clears the grid.
			DoSearch(this.textBoxSearch.Text);
		}

		private void checkEditActive_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same as the "mine" check: it re-queries with the current text and filter states.
			DoSearch(this.textBoxSearch.Text);
		}

		private void ViewContact()
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				DevExpress.XtraGrid.Views.Grid.GridView view=this.gridViewItems1;
				// These are grid row handles. GetDataRow maps each handle back to the bound
				// DataRow.
				int[] selectedRows=view.GetSelectedRows();
				foreach (int i in selectedRows)
				{
					DataRow row=view.GetDataRow(i);
					// A DBNull id becomes an empty string, and int.Parse then throws a
					// FormatException. The catch shows it, and the remaining rows are not
					// processed.
					int itemId=int.Parse(row["CONTACT_ID"].ToString());
					// Login is checked per selected row; if it fails the row is skipped silently
					// with no message.
					if (QuasaRaManager.Login())
					{
						// Fetches the full contact record, which the grid row does not hold.
						QuasaRa.Addins.Common.SCWebService.WS_Contact w_contact = QuasaRaManager.GetContactById(itemId);
						string winId="Contact "+itemId.ToString();
						// Detail windows are keyed by contact id, so opening the same contact
						// again reuses and refreshes its window instead of creating a second one.
						XtraFormViewContact frm=(XtraFormViewContact)WindowManager.WindowList[winId];
						if (frm==null)
						{
							frm=new XtraFormViewContact();
							WindowManager.WindowList.Add(winId,frm);
						}
						// The contact is assigned before Show, so a reused window displays the
						// latest fetched data.
						frm.Contact=w_contact;
						frm.Show();
						// Needed for reused windows, which may be hidden behind other windows.
						frm.BringToFront();
					}
				}

			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		private void gridControl1_DoubleClick(object sender, System.EventArgs e)
		{
			// Acts on the current selection, not on the cell under the pointer.
			ViewContact();
		}

		/// <summary>
		/// Frees the "Address Book" slot so the window can be opened again later.
		/// </summary>
		private void XtraFormAddressBook_Closed(object sender, System.EventArgs e)
		{
			WindowManager.Remove("Address Book");
		}

		private void labelUser_MouseEnter(object sender, System.EventArgs e)
		{
			// Stays until the mouse-leave handler restores the login text.
			this.labelUser.Text="Server: "+QuasaRaManager.Server;
		}

		private void labelUser_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the login text that the mouse-enter handler replaced with the server name.
			this.labelUser.Text="You are logged into "+QuasaRaManager.Organization+" as "+QuasaRaManager.User;
		}

		private void menuItemAddToTo_Click(object sender, System.EventArgs e)
		{
			// The Cc and Bcc handlers pass "Cc" and "Bcc". These literals must match the cases in
			// AddRecipient's switch.
			AddRecipient("To");
		}

		private void AddRecipient(string recipientType)
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				DevExpress.XtraGrid.Views.Grid.GridView view=this.gridViewItems1;
				int[] selectedRows=view.GetSelectedRows();
				foreach (int i in selectedRows)
				{
					DataRow row=view.GetDataRow(i);
					// Parsed the same way as in ViewContact. A bad id throws and ends the loop
					// through the catch.
					int itemId=int.Parse(row["CONTACT_ID"].ToString());
					if (QuasaRaManager.Login())
					{
						QuasaRa.Addins.Common.SCWebService.WS_Contact w_contact = QuasaRaManager.GetContactById(itemId);
						// Only the work address is used; a contact without one gets an alert and
						// no recipient is added, while the other selected rows are still
						// processed.
						if (w_contact.WORK_EMAIL.Length>0)
						{
							// Without an inspector the contact is still fetched but nothing is
							// added; the context menu is only attached when an inspector was
							// given, so this path is normally reached from it.
							if (this.mailInspector!=null)
							{
								// The cast assumes the inspector holds a mail item; any other item
								// type throws and is shown as an application exception.
								MailItem mailItem=(MailItem) this.mailInspector.CurrentItem;
								// Builds "FIRST_NAME LAST_NAME <WORK_EMAIL>" so Outlook gets both
								// a display name and an address. A null name part concatenates as
								// empty, leaving extra spaces.
								Recipient recipient=mailItem.Recipients.Add(
									w_contact.FIRST_NAME+" "+w_contact.LAST_NAME+" <"+w_contact.WORK_EMAIL+">");
								// An unrecognised type string leaves the recipient at the type
								// Outlook gives a newly added recipient.
								switch (recipientType)
								{
									case "To":
										// The Recipient.Type property takes an int, hence the enum
										// casts.
										recipient.Type=(int)OlMailRecipientType.olTo;
										break;
									case "Cc":
										recipient.Type=(int)OlMailRecipientType.olCC;
										break;
									case "Bcc":
										recipient.Type=(int)OlMailRecipientType.olBCC;
										break;
								}
                                // Resolving after each add means every recipient, including
                                // earlier ones, is resolved again per selected contact.
                                mailItem.Recipients.ResolveAll();
							}
						}
						else
						{
							// Shown once per contact that has no work address. Selecting several
							// such contacts produces several alerts.
							MessageBox.Show("This contact does not have a valid primary email address.","QuasaRa Alert");
						}
					}
				}

			}
			catch (System.Exception exc)
			{
				// An exception stops the loop. Recipients already added for earlier rows stay on
				// the mail item.
				MessageBox.Show(exc.Message,"Application Exception");
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		private void menuItemAddToCc_Click(object sender, System.EventArgs e)
		{
			// Adds the selected contacts as Cc recipients through AddRecipient.
			AddRecipient("Cc");
		}

		private void menuItemAddToBcc_Click(object sender, System.EventArgs e)
		{
			// Adds the selected contacts as Bcc recipients through AddRecipient.
			AddRecipient("Bcc");
		}
	}
}
