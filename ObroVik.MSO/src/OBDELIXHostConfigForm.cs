/*
 * A fixed-size host configuration dialog: a borderless, headerless list fills the form above a
 * thin disabled splitter and a bottom panel holding OK and Cancel buttons, whose DialogResult
 * values close the dialog. The list's selection is tracked in currentItem, shown again whenever
 * the list gains focus and cleared when it loses focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 

namespace ObroVik.MSO
{
	internal class OBDELIXHostConfigForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Splitter splitter1;
		public OBDELIXListView HostList;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Index of the last selected list row. It is -1 until a row has been chosen, is updated by
		/// SelectedIndexChanged, and is read by the Enter and Leave handlers.
		/// </summary>
		private int currentItem = -1;

		public OBDELIXHostConfigForm()
		{
			//Required for Windows Form Designer support
			InitializeComponent();
		}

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
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.HostList = new ObroVik.MSO.OBDELIXListView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 195);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(254, 61);
			this.panel1.TabIndex = 1;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button2.Location = new System.Drawing.Point(140, 19);
			this.button2.Name = "button2";
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.Location = new System.Drawing.Point(44, 19);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			// 
			// HostList
			// 
			this.HostList.AllowColumnResize = false;
			this.HostList.AllowMultiselect = false;
			this.HostList.AlternateBackground = System.Drawing.Color.DarkGreen;
			this.HostList.AlternatingColors = false;
			this.HostList.AutoHeight = true;
			this.HostList.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.HostList.BackgroundStretchToFit = true;
			this.HostList.ControlStyle = ObroVik.MSO.OBDELIXListViewControlStyles.Normal;
			this.HostList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HostList.FullRowSelect = true;
			this.HostList.GridColor = System.Drawing.Color.LightGray;
			this.HostList.GridLines = ObroVik.MSO.OBDELIXListViewGridLines.gridBoth;
			this.HostList.GridLineStyle = ObroVik.MSO.OBDELIXListViewGridLineStyles.gridSolid;
			this.HostList.GridTypes = ObroVik.MSO.OBDELIXListViewGridTypes.gridOnExists;
			this.HostList.HeaderHeight = 0;
			this.HostList.HeaderVisible = false;
			this.HostList.HeaderWordWrap = false;
			this.HostList.HotColumnTracking = false;
			this.HostList.HotItemTracking = false;
			this.HostList.HotTrackingColor = System.Drawing.Color.LightGray;
			this.HostList.HoverEvents = false;
			this.HostList.HoverTime = 1;
			this.HostList.ImageList = null;
			this.HostList.ItemHeight = 17;
			this.HostList.ItemWordWrap = false;
			this.HostList.Location = new System.Drawing.Point(0, 0);
			this.HostList.Name = "HostList";
			this.HostList.Selectable = true;
			this.HostList.SelectedTextColor = System.Drawing.Color.White;
			this.HostList.SelectionColor = System.Drawing.Color.DarkBlue;
			this.HostList.ShowBorder = false;
			this.HostList.ShowFocusRect = false;
			this.HostList.Size = new System.Drawing.Size(250, 189);
			this.HostList.SortType = ObroVik.MSO.OBDELIXListViewSortTypes.None;
			this.HostList.SuperFlatHeaderColor = System.Drawing.Color.White;
			this.HostList.TabIndex = 0;
			this.HostList.Text = "glacialList1";
			this.HostList.Enter += new System.EventHandler(this.HostList_Enter);
			this.HostList.Leave += new System.EventHandler(this.HostList_Leave);
			this.HostList.SelectedIndexChanged += new ObroVik.MSO.OBDELIXListView.ClickedEventHandler(this.HostList_SelectedIndexChanged);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 193);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(254, 2);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.HostList);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(254, 193);
			this.panel2.TabIndex = 4;
			// 
			// OBDELIXHostConfigForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(254, 256);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "OBDELIXHostConfigForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Host Configuration";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void HostList_Enter(object sender, System.EventArgs e)
		{
			// On first focus, row 0 is selected. Because Items[0] is read directly, the list must
			// hold at least one row before it can receive focus.
			if (currentItem == -1)
			{
				this.HostList.Items[0].Selected = true;
				this.HostList.FocusedItem = this.HostList.Items[0];
				this.currentItem = 0;
				return;
			}
			this.HostList.Items[this.currentItem].Selected = true;
			this.HostList.FocusedItem = this.HostList.Items[this.currentItem];
		}

		private void HostList_SelectedIndexChanged(object source, ClickEventArgs e)
		{
			this.currentItem = e.ItemIndex;
		}
		private void HostList_Leave(object sender, System.EventArgs e)
		{
			// No selection has been made yet when the index is -1, so nothing is deselected.
			if (this.currentItem >= 0)
				this.HostList.Items[this.currentItem].Selected = false;
		}
	}
}
