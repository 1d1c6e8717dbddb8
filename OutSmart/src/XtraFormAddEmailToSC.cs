using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Microsoft.Office.Interop.Outlook;
using Recipient=Microsoft.Office.Interop.Outlook.Recipient;
using QuasaRa.Addins.Common;

namespace OutSmart
{
	/// <summary>
	/// Adds one e-mail to QuasaRa: the subject and body to record (pre-filled from the mail), a
	/// search for the QuasaRa items to link it to, and the checked items. OK records the mail
	/// (QuasaRaManager.AttachEmail); Cancel records nothing and, when several e-mails were selected,
	/// ends the walk over them (Finished); Skip, shown then, leaves this one out.
	/// </summary>
	public class XtraFormAddEmailToSC : DevExpress.XtraEditors.XtraForm
	{
		private const string SEARCH_ALL="All items";
		private const string SEARCH_EMAIL="E-mail address";

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.Label labelSubject;
		private DevExpress.XtraEditors.TextEdit textSubject;
		private System.Windows.Forms.Label labelBody;
		private System.Windows.Forms.TextBox textBody;
		private System.Windows.Forms.Label labelPrompt;
		private System.Windows.Forms.ComboBox comboSearchType;
		private DevExpress.XtraEditors.TextEdit textBoxSearch;
		private DevExpress.XtraEditors.CheckEdit checkEditMine;
		private DevExpress.XtraEditors.CheckEdit checkEditActive;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnChecked;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private System.Windows.Forms.Label labelCount;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnSkip;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private MailItem mail=null;
		private int sendMode;

		/// <summary>
		/// The form for one of <paramref name="count"/> selected e-mails; sendMode is
		/// OutlookManager.NEW_MESSAGE for a mail being sent, EXISTING_MESSAGE for one in a folder.
		/// The search starts with the address of the sender (of the first recipient for a new mail).
		/// </summary>
		public XtraFormAddEmailToSC(MailItem mail, int count, int sendMode)
		{
			InitializeComponent();
			this.mail=mail;
			this.sendMode=sendMode;
			this.btnSkip.Visible=(count>1);
			if (sendMode==OutlookManager.NEW_MESSAGE)
			{
				this.Text="Send and Add E-mail to QuasaRa";
				this.btnOK.Text="Send";
			}
			this.textSubject.Text=mail.Subject;
			this.textBody.Text=mail.Body;
			this.textBoxSearch.Text=GetSearchAddress();
			// Choosing the search type runs the first search.
			this.comboSearchType.SelectedItem=SEARCH_EMAIL;
		}

		/// <summary>
		/// True when the user cancelled: the caller adds no further e-mails.
		/// </summary>
		public bool Finished
		{
			get
			{
				return this.DialogResult!=DialogResult.OK && this.DialogResult!=DialogResult.Ignore;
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
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.labelSubject = new System.Windows.Forms.Label();
			this.textSubject = new DevExpress.XtraEditors.TextEdit();
			this.labelBody = new System.Windows.Forms.Label();
			this.textBody = new System.Windows.Forms.TextBox();
			this.labelPrompt = new System.Windows.Forms.Label();
			this.comboSearchType = new System.Windows.Forms.ComboBox();
			this.textBoxSearch = new DevExpress.XtraEditors.TextEdit();
			this.checkEditMine = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditActive = new DevExpress.XtraEditors.CheckEdit();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridViewItems1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnChecked = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnItemType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.labelCount = new System.Windows.Forms.Label();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnSkip = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textSubject.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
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
			this.xtraTabControl1.Size = new System.Drawing.Size(576, 431);
			this.xtraTabControl1.TabIndex = 100;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.labelSubject);
			this.xtraTabPage1.Controls.Add(this.textSubject);
			this.xtraTabPage1.Controls.Add(this.labelBody);
			this.xtraTabPage1.Controls.Add(this.textBody);
			this.xtraTabPage1.Controls.Add(this.labelPrompt);
			this.xtraTabPage1.Controls.Add(this.comboSearchType);
			this.xtraTabPage1.Controls.Add(this.textBoxSearch);
			this.xtraTabPage1.Controls.Add(this.checkEditMine);
			this.xtraTabPage1.Controls.Add(this.checkEditActive);
			this.xtraTabPage1.Controls.Add(this.gridControl1);
			this.xtraTabPage1.Controls.Add(this.labelCount);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(567, 401);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// labelSubject
			// 
			this.labelSubject.BackColor = System.Drawing.Color.Transparent;
			this.labelSubject.Location = new System.Drawing.Point(8, 11);
			this.labelSubject.Name = "labelSubject";
			this.labelSubject.Size = new System.Drawing.Size(48, 16);
			this.labelSubject.TabIndex = 101;
			this.labelSubject.Text = "Subject:";
			// 
			// textSubject
			// 
			this.textSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textSubject.Location = new System.Drawing.Point(64, 8);
			this.textSubject.Name = "textSubject";
			this.textSubject.Size = new System.Drawing.Size(492, 20);
			this.textSubject.TabIndex = 0;
			// 
			// labelBody
			// 
			this.labelBody.BackColor = System.Drawing.Color.Transparent;
			this.labelBody.Location = new System.Drawing.Point(8, 35);
			this.labelBody.Name = "labelBody";
			this.labelBody.Size = new System.Drawing.Size(48, 16);
			this.labelBody.TabIndex = 102;
			this.labelBody.Text = "Body:";
			// 
			// textBody
			// 
			this.textBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBody.Location = new System.Drawing.Point(64, 32);
			this.textBody.Multiline = true;
			this.textBody.Name = "textBody";
			this.textBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBody.Size = new System.Drawing.Size(492, 112);
			this.textBody.TabIndex = 1;
			// 
			// labelPrompt
			// 
			this.labelPrompt.BackColor = System.Drawing.Color.Transparent;
			this.labelPrompt.Location = new System.Drawing.Point(8, 163);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(48, 16);
			this.labelPrompt.TabIndex = 103;
			this.labelPrompt.Text = "Search:";
			// 
			// comboSearchType
			// 
			this.comboSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSearchType.Items.AddRange(new object[] {
																 SEARCH_ALL,
																 SEARCH_EMAIL,
																 "Account",
																 "Contact",
																 "Project",
																 "Opportunity",
																 "Order"});
			this.comboSearchType.Location = new System.Drawing.Point(64, 160);
			this.comboSearchType.Name = "comboSearchType";
			this.comboSearchType.Size = new System.Drawing.Size(104, 21);
			this.comboSearchType.TabIndex = 2;
			this.comboSearchType.SelectedIndexChanged += new System.EventHandler(this.comboSearchType_SelectedIndexChanged);
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.EditValue = "";
			this.textBoxSearch.Location = new System.Drawing.Point(176, 160);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(200, 20);
			this.textBoxSearch.TabIndex = 3;
			this.textBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearch_KeyPress);
			// 
			// checkEditMine
			// 
			this.checkEditMine.Location = new System.Drawing.Point(392, 152);
			this.checkEditMine.Name = "checkEditMine";
			this.checkEditMine.Properties.Caption = "Show only mine";
			this.checkEditMine.Size = new System.Drawing.Size(120, 19);
			this.checkEditMine.TabIndex = 4;
			this.checkEditMine.CheckedChanged += new System.EventHandler(this.checkEditMine_CheckedChanged);
			// 
			// checkEditActive
			// 
			this.checkEditActive.EditValue = true;
			this.checkEditActive.Location = new System.Drawing.Point(392, 170);
			this.checkEditActive.Name = "checkEditActive";
			this.checkEditActive.Properties.Caption = "Show only active";
			this.checkEditActive.Size = new System.Drawing.Size(120, 19);
			this.checkEditActive.TabIndex = 5;
			this.checkEditActive.CheckedChanged += new System.EventHandler(this.checkEditActive_CheckedChanged);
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
			this.gridControl1.Location = new System.Drawing.Point(8, 192);
			this.gridControl1.MainView = this.gridViewItems1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemImageComboBox1,
																												 this.repositoryItemCheckEdit1});
			this.gridControl1.Size = new System.Drawing.Size(548, 185);
			this.gridControl1.TabIndex = 6;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										this.gridViewItems1});
			// 
			// gridViewItems1
			// 
			this.gridViewItems1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								  this.gridColumnChecked,
																								  this.gridColumnItemType,
																								  this.gridColumnItemName});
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
			// gridColumnChecked
			// 
			this.gridColumnChecked.Caption = " ";
			this.gridColumnChecked.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumnChecked.FieldName = "CHECKED";
			this.gridColumnChecked.Name = "gridColumnChecked";
			this.gridColumnChecked.Visible = true;
			this.gridColumnChecked.VisibleIndex = 0;
			this.gridColumnChecked.Width = 30;
			// 
			// gridColumnItemType
			// 
			this.gridColumnItemType.Caption = "Type";
			this.gridColumnItemType.ColumnEdit = this.repositoryItemImageComboBox1;
			this.gridColumnItemType.FieldName = "ITEM_TYPE";
			this.gridColumnItemType.Name = "gridColumnItemType";
			this.gridColumnItemType.OptionsColumn.AllowEdit = false;
			this.gridColumnItemType.OptionsColumn.ReadOnly = true;
			this.gridColumnItemType.Visible = true;
			this.gridColumnItemType.VisibleIndex = 1;
			this.gridColumnItemType.Width = 100;
			// 
			// gridColumnItemName
			// 
			this.gridColumnItemName.Caption = "Name";
			this.gridColumnItemName.FieldName = "NAME";
			this.gridColumnItemName.Name = "gridColumnItemName";
			this.gridColumnItemName.OptionsColumn.AllowEdit = false;
			this.gridColumnItemName.OptionsColumn.ReadOnly = true;
			this.gridColumnItemName.Visible = true;
			this.gridColumnItemName.VisibleIndex = 2;
			this.gridColumnItemName.Width = 396;
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.AutoHeight = false;
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox1.Items.AddRange(new object[] {
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Account", 2, 2),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contact", 3, 3),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Project", 6, 6),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Opportunity", 4, 4),
																			  new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Order", 5, 5)});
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
			// labelCount
			// 
			this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCount.Location = new System.Drawing.Point(8, 382);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(320, 16);
			this.labelCount.TabIndex = 104;
			this.labelCount.Text = "No items";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(328, 414);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSkip
			// 
			this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnSkip.Location = new System.Drawing.Point(408, 414);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.TabIndex = 8;
			this.btnSkip.Text = "Skip";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(488, 414);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// XtraFormAddEmailToSC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(568, 446);
			this.Controls.Add(this.xtraTabControl1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnSkip);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XtraFormAddEmailToSC";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add E-mail to QuasaRa";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textSubject.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewItems1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The address the search starts with: the sender's, or for a new mail the first
		/// recipient's; "" when there is none.
		/// </summary>
		private string GetSearchAddress()
		{
			if (this.sendMode==OutlookManager.NEW_MESSAGE)
			{
				foreach (Recipient recipient in this.mail.Recipients)
				{
					recipient.Resolve();
					return recipient.Address;
				}
				return "";
			}
			return OutlookManager.GetSenderEmailAddress(this.mail);
		}

		/// <summary>
		/// Searches QuasaRa for the search text: in all items, by e-mail address, or in one item
		/// type; an empty search clears the grid. Each row gets an unchecked CHECKED column, and rows
		/// of one item type get the ITEM_TYPE and ITEM_ID columns of the other searches.
		/// </summary>
		private void DoSearch()
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				string searchText=this.textBoxSearch.Text;
				string searchType=this.comboSearchType.Text;
				DataSet ds=null;
				if (searchText.Length>0)
				{
					if (searchType==SEARCH_ALL)
					{
						ds=QuasaRaManager.FindGlobalItems(searchText,this.checkEditMine.Checked,this.checkEditActive.Checked);
					}
					else if (searchType==SEARCH_EMAIL)
					{
						ds=QuasaRaManager.FindGlobalItemsByEmailAddress(searchText,this.checkEditMine.Checked,this.checkEditActive.Checked);
					}
					else
					{
						ds=QuasaRaManager.FindItems(searchType,searchText,this.checkEditMine.Checked,this.checkEditActive.Checked);
						ds.Tables[0].Columns.Add("ITEM_TYPE",typeof(int),GetItemTypeValue(searchType).ToString());
						ds.Tables[0].Columns.Add("ITEM_ID",typeof(int),"["+searchType.ToUpper()+"_ID]");
					}
				}
				if (ds!=null)
				{
					DataColumn checkedColumn=new DataColumn("CHECKED",typeof(bool));
					checkedColumn.DefaultValue=false;
					ds.Tables[0].Columns.Add(checkedColumn);
					this.gridControl1.DataSource=ds.Tables[0];
				}
				else
				{
					this.gridControl1.DataSource=null;
				}
				this.labelCount.Text=XtraFormAddressBook.GetItemCountString(this.gridViewItems1.RowCount);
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

		/// <summary>
		/// The ITEM_TYPE value of an item type name, as the type column's image combo box lists it.
		/// </summary>
		private int GetItemTypeValue(string itemType)
		{
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.repositoryItemImageComboBox1.Items)
			{
				if (item.Description==itemType)
				{
					return (int)item.Value;
				}
			}
			return 0;
		}

		/// <summary>
		/// The checked rows of the grid as the items to link the mail to: a table Items with the
		/// columns ITEM_TYPE, ITEM_ID and NAME.
		/// </summary>
		private DataSet GetCheckedItems()
		{
			DataSet dsItems=new DataSet();
			DataTable items=dsItems.Tables.Add("Items");
			items.Columns.Add("ITEM_TYPE",typeof(int));
			items.Columns.Add("ITEM_ID",typeof(int));
			items.Columns.Add("NAME",typeof(string));
			this.gridViewItems1.PostEditor();
			DataTable table=this.gridControl1.DataSource as DataTable;
			if (table!=null)
			{
				foreach (DataRow row in table.Rows)
				{
					if (true.Equals(row["CHECKED"]))
					{
						items.Rows.Add(new object[] {row["ITEM_TYPE"],row["ITEM_ID"],row["NAME"]});
					}
				}
			}
			return dsItems;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DataSet dsItems=GetCheckedItems();
			if (dsItems.Tables[0].Rows.Count==0)
			{
				MessageBox.Show("Please check the QuasaRa items to add the e-mail to.","QuasaRa Alert");
				return;
			}
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				QuasaRaManager.AttachEmail(dsItems,this.mail,this.sendMode,this.textSubject.Text,this.textBody.Text);
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}
			this.DialogResult=DialogResult.OK;
		}

		private void textBoxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the search and is marked handled so it is not processed further.
			if (e.KeyChar=='\r')
			{
				DoSearch();
				e.Handled=true;
			}
		}

		private void comboSearchType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DoSearch();
		}

		private void checkEditMine_CheckedChanged(object sender, System.EventArgs e)
		{
			DoSearch();
		}

		private void checkEditActive_CheckedChanged(object sender, System.EventArgs e)
		{
			DoSearch();
		}
	}
}
