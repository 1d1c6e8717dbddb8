/*
 * A fixed-size dialog, centered on screen, shows a sorted checked list above an OK/Cancel bar. The
 * buttons set DialogResult and serve as the accept and cancel buttons, so Enter or Escape also
 * close it. The caller reads the choices from the public ChkBox field.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	/// <summary>
	///   ObdeLixEventsForm is a support class for the .NET add-ins to select the Office application events
	/// </summary>
    [ToolboxItem(false)]
    [ComVisible(false)]
    internal class OBDELIXEventsForm : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Public so that the caller can fill Items and read CheckedItems. Because Sorted is set to
        /// true, items show in text order, not insertion order.
        /// </summary>
        public System.Windows.Forms.CheckedListBox ChkBox;
		private System.ComponentModel.Container components = null;

		public OBDELIXEventsForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ChkBox = new System.Windows.Forms.CheckedListBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 171);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(258, 61);
			this.panel1.TabIndex = 0;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(144, 19);
			this.button2.Name = "button2";
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(48, 19);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 169);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(258, 2);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// ChkBox
			// 
			this.ChkBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ChkBox.Location = new System.Drawing.Point(0, 0);
			this.ChkBox.Name = "ChkBox";
			this.ChkBox.Size = new System.Drawing.Size(258, 169);
			this.ChkBox.Sorted = true;
			this.ChkBox.TabIndex = 2;
			// 
			// OBDELIXEventsForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(258, 232);
			this.Controls.Add(this.ChkBox);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OBDELIXEventsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Application Events";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
