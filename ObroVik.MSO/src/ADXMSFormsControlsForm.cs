/*
 * Shows a dialog listing eleven MSForms control kinds as icons; OK, Enter or a double-click closes
 * it with DialogResult.OK, and Cancel or Escape closes it with Cancel, after which the caller
 * reads the choice from the public ControlsView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObroVik.MSO 
{
	[ToolboxItem(false)]
	internal class ADXMSFormsControlsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ImageList imageList1;
		public System.Windows.Forms.ListView ControlsView;
		private System.ComponentModel.IContainer components;
    
		public ADXMSFormsControlsForm()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ADXMSFormsControlsForm));
			this.ControlsView = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ControlsView
			// 
			this.ControlsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ControlsView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																						 new System.Windows.Forms.ListViewItem("Command Button", 2),
																						 new System.Windows.Forms.ListViewItem("Check Box", 0),
																						 new System.Windows.Forms.ListViewItem("Combo Box", 1),
																						 new System.Windows.Forms.ListViewItem("Image", 3),
																						 new System.Windows.Forms.ListViewItem("Label", 4),
																						 new System.Windows.Forms.ListViewItem("List Box", 5),
																						 new System.Windows.Forms.ListViewItem("Option Button", 6),
																						 new System.Windows.Forms.ListViewItem("Scroll Bar", 7),
																						 new System.Windows.Forms.ListViewItem("Spin Button", 8),
																						 new System.Windows.Forms.ListViewItem("Text Box", 9),
																						 new System.Windows.Forms.ListViewItem("Toggle Button", 10)});
			this.ControlsView.LargeImageList = this.imageList1;
			this.ControlsView.Location = new System.Drawing.Point(0, 0);
			this.ControlsView.MultiSelect = false;
			this.ControlsView.Name = "ControlsView";
			this.ControlsView.Size = new System.Drawing.Size(378, 168);
			this.ControlsView.TabIndex = 0;
			this.ControlsView.DoubleClick += new System.EventHandler(this.ControlsView_DoubleClick);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 166);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(378, 2);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.button2,
																				 this.button1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 168);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(378, 56);
			this.panel1.TabIndex = 1;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(288, 16);
			this.button2.Name = "button2";
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(200, 16);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			// 
			// ADXMSFormsControlsForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(378, 224);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.splitter1,
																		  this.ControlsView,
																		  this.panel1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ADXMSFormsControlsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add MSForms Control";
			this.Load += new System.EventHandler(this.ADXMSFormsControlsForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void ADXMSFormsControlsForm_Load(object sender, System.EventArgs e)
		{
			this.ControlsView.Select();
			// Preselecting the first item means a selection exists even if OK is pressed at once.
			this.ControlsView.Items[0].Selected = true;
		}

		private void ControlsView_DoubleClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
            this.Close();
		}
	}
}
