using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using QuasaRa.Addins.Common;
using QuasaRa.Addins.Common.SCWebService;

namespace OutSmart
{
	/// <summary>
	/// Read-only view of a QuasaRa contact, opened from the address book: the name, then each
	/// detail the contact has (job, phones, e-mails, addresses, ...). Closing it frees its entry in
	/// WindowManager.WindowList.
	/// </summary>
	public class XtraFormViewContact : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.ListView listViewDetails;
		private System.Windows.Forms.ColumnHeader columnHeaderField;
		private System.Windows.Forms.ColumnHeader columnHeaderValue;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private WS_Contact contact=null;

		public XtraFormViewContact()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The contact shown; setting it (again) fills the view.
		/// </summary>
		public WS_Contact Contact
		{
			get
			{
				return this.contact;
			}
			set
			{
				this.contact=value;
				FillDetails();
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
			this.labelName = new System.Windows.Forms.Label();
			this.listViewDetails = new System.Windows.Forms.ListView();
			this.columnHeaderField = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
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
			this.xtraTabControl1.Size = new System.Drawing.Size(448, 383);
			this.xtraTabControl1.TabIndex = 100;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.labelName);
			this.xtraTabPage1.Controls.Add(this.listViewDetails);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(439, 353);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// labelName
			// 
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelName.BackColor = System.Drawing.Color.Transparent;
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelName.Location = new System.Drawing.Point(8, 8);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(424, 24);
			this.labelName.TabIndex = 101;
			// 
			// listViewDetails
			// 
			this.listViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeaderField,
																							  this.columnHeaderValue});
			this.listViewDetails.FullRowSelect = true;
			this.listViewDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewDetails.Location = new System.Drawing.Point(8, 40);
			this.listViewDetails.Name = "listViewDetails";
			this.listViewDetails.Size = new System.Drawing.Size(424, 305);
			this.listViewDetails.TabIndex = 0;
			this.listViewDetails.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderField
			// 
			this.columnHeaderField.Text = "Field";
			this.columnHeaderField.Width = 120;
			// 
			// columnHeaderValue
			// 
			this.columnHeaderValue.Text = "Value";
			this.columnHeaderValue.Width = 280;
			// 
			// XtraFormViewContact
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(440, 358);
			this.Controls.Add(this.xtraTabControl1);
			this.Name = "XtraFormViewContact";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "QuasaRa Contact";
			this.Closed += new System.EventHandler(this.XtraFormViewContact_Closed);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FillDetails()
		{
			string name=JoinText(" ",this.contact.FIRST_NAME,this.contact.MIDDLE_NAME,this.contact.LAST_NAME,this.contact.SUFFIX_NAME);
			this.Text="QuasaRa Contact - "+name;
			this.labelName.Text=name;
			this.listViewDetails.BeginUpdate();
			this.listViewDetails.Items.Clear();
			AddDetail("Nickname",this.contact.SHORT_NAME);
			AddDetail("Job Title",this.contact.JOB_TITLE);
			AddDetail("Department",this.contact.DEPARTMENT);
			AddDetail("Work E-mail",this.contact.WORK_EMAIL);
			AddDetail("Home E-mail",this.contact.HOME_EMAIL);
			AddDetail("IM Address",this.contact.IM_ADDRESS);
			AddDetail("Work Phone",this.contact.PRIMARY_PHONE_NUMBER);
			AddDetail("Work Fax",this.contact.PRIMARY_FAX_NUMBER);
			AddDetail("Mobile Phone",this.contact.MOBILE_PHONE);
			AddDetail("Home Phone",this.contact.HOME_PHONE_NUMBER);
			AddDetail("Home Fax",this.contact.HOME_FAX_NUMBER);
			AddDetail("Other Phone",this.contact.OTHER_PHONE);
			AddDetail("Work Address",JoinText(", ",this.contact.PRIMARY_ADDRESS,this.contact.PRIMARY_CITY,this.contact.PRIMARY_STATE,this.contact.PRIMARY_POSTAL_CODE,this.contact.PRIMARY_COUNTRY));
			AddDetail("Home Address",JoinText(", ",this.contact.HOME_ADDRESS,this.contact.HOME_CITY,this.contact.HOME_STATE,this.contact.HOME_POSTAL_CODE,this.contact.HOME_COUNTRY));
			AddDetail("Assistant",this.contact.ASSISTANT_NAME);
			AddDetail("Assistant Phone",this.contact.ASSISTANT_PHONE);
			AddDetail("Assistant Fax",this.contact.ASSISTANT_FAX);
			AddDetail("Assistant E-mail",this.contact.ASSISTANT_EMAIL_ADDRESS);
			AddDetail("Spouse",this.contact.SPOUSE_NAME);
			AddDetail("Birthday",this.contact.BIRTH_DATE);
			AddDetail("Anniversary",this.contact.ANNIVERSARY_DATE);
			AddDetail("Description",this.contact.DESCRIPTION);
			this.listViewDetails.EndUpdate();
		}

		/// <summary>
		/// Lists a detail the contact has; empty ones are left out.
		/// </summary>
		private void AddDetail(string field, string value)
		{
			if (value!=null && value.Length>0)
			{
				this.listViewDetails.Items.Add(new ListViewItem(new string[] {field,value}));
			}
		}

		/// <summary>
		/// The non-empty parts, joined with the separator.
		/// </summary>
		private string JoinText(string separator, params string[] parts)
		{
			ArrayList texts=new ArrayList();
			foreach (string part in parts)
			{
				if (part!=null && part.Length>0)
				{
					texts.Add(part);
				}
			}
			return String.Join(separator,(string[])texts.ToArray(typeof(string)));
		}

		/// <summary>
		/// Frees this window's slot ("Contact " + id) so the contact can be opened again later.
		/// </summary>
		private void XtraFormViewContact_Closed(object sender, System.EventArgs e)
		{
			foreach (DictionaryEntry entry in new Hashtable(WindowManager.WindowList))
			{
				if (entry.Value==this)
				{
					WindowManager.Remove(entry.Key);
				}
			}
		}
	}
}
