using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObroVik.MSO;
using QuasaRa.Addins.Common;

namespace OutSmart
{
	/// <summary>
	/// The QuasaRa page of Outlook's Options dialog (the module's PageProgID): the saved login and
	/// the address of the QuasaRa server, as Config keeps them. A change makes the page dirty;
	/// Apply saves them.
	/// </summary>
	[ProgId("OutSmart.PropertyPage")]
	[Guid("5C0E4A8B-7D1F-4E62-9B3A-2F8D6C1E7A40")]
	public class PropertyPage : ObroVik.MSO.OBDELIXOlPropertyPage
	{
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.TextBox textEmailAddress;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textServer;
		private System.Windows.Forms.Label labelServerNote;

		private bool changed=false;

		public PropertyPage()
		{
			InitializeComponent();
			// Showing the saved values does not count as a change.
			this.changed=true;
			Config config=new Config();
			this.textEmailAddress.Text=config.EmailAddress;
			this.textPassword.Text=EncDec.Decrypt(config.Password,"YOUR_CONFIG_KEY");
			this.textServer.Text=config.WsUrl;
			this.changed=false;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.textEmailAddress = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.labelServer = new System.Windows.Forms.Label();
			this.textServer = new System.Windows.Forms.TextBox();
			this.labelServerNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.Location = new System.Drawing.Point(8, 19);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(96, 16);
			this.labelEmailAddress.TabIndex = 101;
			this.labelEmailAddress.Text = "E-mail address:";
			// 
			// textEmailAddress
			// 
			this.textEmailAddress.Location = new System.Drawing.Point(112, 16);
			this.textEmailAddress.Name = "textEmailAddress";
			this.textEmailAddress.Size = new System.Drawing.Size(240, 20);
			this.textEmailAddress.TabIndex = 0;
			this.textEmailAddress.TextChanged += new System.EventHandler(this.text_TextChanged);
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(8, 51);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(96, 16);
			this.labelPassword.TabIndex = 102;
			this.labelPassword.Text = "Password:";
			// 
			// textPassword
			// 
			this.textPassword.Location = new System.Drawing.Point(112, 48);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(240, 20);
			this.textPassword.TabIndex = 1;
			this.textPassword.TextChanged += new System.EventHandler(this.text_TextChanged);
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(8, 91);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(96, 16);
			this.labelServer.TabIndex = 103;
			this.labelServer.Text = "QuasaRa server:";
			// 
			// textServer
			// 
			this.textServer.Location = new System.Drawing.Point(112, 88);
			this.textServer.Name = "textServer";
			this.textServer.Size = new System.Drawing.Size(320, 20);
			this.textServer.TabIndex = 2;
			this.textServer.TextChanged += new System.EventHandler(this.text_TextChanged);
			// 
			// labelServerNote
			// 
			this.labelServerNote.ForeColor = System.Drawing.Color.Gray;
			this.labelServerNote.Location = new System.Drawing.Point(112, 112);
			this.labelServerNote.Name = "labelServerNote";
			this.labelServerNote.Size = new System.Drawing.Size(320, 16);
			this.labelServerNote.TabIndex = 104;
			this.labelServerNote.Text = "A new server is used from the next start of Outlook.";
			// 
			// PropertyPage
			// 
			this.Controls.Add(this.labelEmailAddress);
			this.Controls.Add(this.textEmailAddress);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.textServer);
			this.Controls.Add(this.labelServerNote);
			this.Name = "PropertyPage";
			this.Size = new System.Drawing.Size(448, 144);
			this.Dirty += new ObroVik.MSO.OBDELIXDirty_EventHandler(this.PropertyPage_Dirty);
			this.Apply += new System.EventHandler(this.PropertyPage_Apply);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The first change makes the page dirty and tells Outlook, which then enables Apply.
		/// </summary>
		private void text_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.changed)
			{
				this.changed=true;
				OnStatusChange();
			}
		}

		private void PropertyPage_Dirty(object sender, OBDELIXDirtyEventArgs e)
		{
			e.Dirty=this.changed;
		}

		/// <summary>
		/// Saves the login and the server; the next QuasaRa command logs in with them.
		/// </summary>
		private void PropertyPage_Apply(object sender, System.EventArgs e)
		{
			Config config=new Config();
			config.WsUrl=this.textServer.Text;
			config.SetConfig(this.textEmailAddress.Text,EncDec.Encrypt(this.textPassword.Text,"YOUR_CONFIG_KEY"),1);
			this.changed=false;
		}
	}
}
