using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuasaRa.Addins.Common
{
	public class XtraFormLogin : DevExpress.XtraEditors.XtraForm
	{
		#region Controls

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraEditors.SimpleButton btnLogin;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit textPassword;
		private DevExpress.XtraEditors.TextEdit textEmailAddress;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox2;
		#endregion

		private System.ComponentModel.Container components = null;


		#region Constructor

		public XtraFormLogin()
		{
			InitializeComponent();
		}

		public XtraFormLogin(string emailAddress, string password)
		{
			InitializeComponent();

			this.EmailAddress = emailAddress;
			this.Password = password;
		}

		#endregion Constructor

		#region Properties

		public string EmailAddress
		{
			get
			{
				return this.textEmailAddress.Text;
			}
			set
			{
				this.textEmailAddress.Text = value;
			}
		}

		public string Password
		{
			get
			{
				return this.textPassword.Text;
			}
			set
			{
				this.textPassword.Text = value;
			}
		}

		#endregion Properties

		#region Dispose, Login, records and Events

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XtraFormLogin));
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.textPassword = new DevExpress.XtraEditors.TextEdit();
			this.textEmailAddress = new DevExpress.XtraEditors.TextEdit();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
			this.xtraTabControl1.Location = new System.Drawing.Point(0, -20);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(384, 228);
			this.xtraTabControl1.TabIndex = 100;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							this.xtraTabPage1});
			this.xtraTabControl1.TabStop = false;
			this.xtraTabControl1.Text = "xtraTabControl1";
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.pictureBox2);
			this.xtraTabPage1.Controls.Add(this.btnLogin);
			this.xtraTabPage1.Controls.Add(this.btnCancel);
			this.xtraTabPage1.Controls.Add(this.textPassword);
			this.xtraTabPage1.Controls.Add(this.textEmailAddress);
			this.xtraTabPage1.Controls.Add(this.labelPassword);
			this.xtraTabPage1.Controls.Add(this.labelEmailAddress);
			this.xtraTabPage1.Controls.Add(this.label1);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(378, 202);
			this.xtraTabPage1.Text = "xtraTabPage1";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(8, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(152, 40);
			this.pictureBox2.TabIndex = 28;
			this.pictureBox2.TabStop = false;
			// 
			// btnLogin
			// 
			this.btnLogin.Enabled = false;
			this.btnLogin.Location = new System.Drawing.Point(248, 160);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.TabIndex = 2;
			this.btnLogin.Text = "Login";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(160, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// textPassword
			// 
			this.textPassword.EditValue = "";
			this.textPassword.Location = new System.Drawing.Point(160, 126);
			this.textPassword.Name = "textPassword";
			this.textPassword.Properties.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(160, 20);
			this.textPassword.TabIndex = 1;
			this.textPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPassword_KeyPress);
			this.textPassword.TextChanged += new System.EventHandler(this.textPassword_TextChanged);
			// 
			// textEmailAddress
			// 
			this.textEmailAddress.EditValue = "";
			this.textEmailAddress.Location = new System.Drawing.Point(160, 94);
			this.textEmailAddress.Name = "textEmailAddress";
			this.textEmailAddress.Size = new System.Drawing.Size(160, 20);
			this.textEmailAddress.TabIndex = 0;
			this.textEmailAddress.TextChanged += new System.EventHandler(this.textEmailAddress_TextChanged);
			// 
			// labelPassword
			// 
			this.labelPassword.BackColor = System.Drawing.Color.Transparent;
			this.labelPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPassword.Location = new System.Drawing.Point(72, 129);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 16);
			this.labelPassword.TabIndex = 7;
			this.labelPassword.Text = "Password:";
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.BackColor = System.Drawing.Color.Transparent;
			this.labelEmailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEmailAddress.Location = new System.Drawing.Point(72, 97);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(80, 16);
			this.labelEmailAddress.TabIndex = 6;
			this.labelEmailAddress.Text = "Email Address:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 32);
			this.label1.TabIndex = 5;
			this.label1.Text = "Please login to QuasaRa.";
			// 
			// XtraFormLogin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(360, 198);
			this.Controls.Add(this.xtraTabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "XtraFormLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "QuasaRa Login";
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void Login()
		{
			try
			{
				if(QuasaRaManager.Login(this.textEmailAddress.Text, this.textPassword.Text))
				{
					try
					{
						Config c = new Config();

						c.SetConfig(this.textEmailAddress.Text, EncDec.Encrypt(this.textPassword.Text, "YOUR_CONFIG_KEY"),1);
						this.DialogResult = DialogResult.OK;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "QuasaRa Alert");  
						this.DialogResult = DialogResult.None;
					}
				}
				else
					this.DialogResult = DialogResult.None;
			}
			catch(Exception ex)
			{
				//can't connect to webserver
				MessageBox.Show(ex.Message, "QuasaRa Alert");  
				this.DialogResult = DialogResult.None;
			}
		}

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			Login();
		}

		private void textEmailAddress_TextChanged(object sender, System.EventArgs e)
		{
			this.btnLogin.Enabled = this.textEmailAddress.Text.Length > 0 && this.textPassword.Text.Length > 5;
		}

		private void textPassword_TextChanged(object sender, System.EventArgs e)
		{
			this.btnLogin.Enabled = this.textEmailAddress.Text.Length > 0 && this.textPassword.Text.Length > 5;
		}

		private void textPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(this.textPassword.Text.Length > 5)
				if(e.KeyChar==13)
				{	
					this.Login();
					e.Handled = true;
				}
		}

		#endregion Dispose, Login, records and Events

	}
}
