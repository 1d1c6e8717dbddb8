using System;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Editor an OBDELIXListView opens over a cell of a ComboBox column. The list offers the texts
	/// found in that column, and any other text can be typed. Enter, leaving the box or picking an
	/// entry stores the text in the cell; Escape drops it.
	/// </summary>
	internal class OBDELIXListViewComboBox : ComboBox, OBDELIXListViewEmbeddedControl
	{
		private OBDELIXListViewItem item = null;
		private OBDELIXListViewSubItem subItem = null;
		private OBDELIXListView listControl = null;

		public OBDELIXListViewComboBox()
		{
			this.DropDownStyle = ComboBoxStyle.DropDown;
			this.Visible = false;
		}

		public OBDELIXListViewItem Item
		{
			get { return item; }
			set { item = value; }
		}

		public OBDELIXListViewSubItem SubItem
		{
			get { return subItem; }
			set { subItem = value; }
		}

		public OBDELIXListView ListControl
		{
			get { return listControl; }
			set { listControl = value; }
		}

		public string ReturnText()
		{
			return this.Text;
		}

		/// <summary>
		/// Fills the list from the sub-item's column and shows the cell's text. Returns false when
		/// the sub-item does not belong to the item.
		/// </summary>
		public bool Load(OBDELIXListViewItem item, OBDELIXListViewSubItem subItem, OBDELIXListView listctrl)
		{
			int column = item.SubItems.IndexOf(subItem);
			if (column < 0)
				return false;
			this.item = item;
			this.subItem = subItem;
			this.listControl = listctrl;
			this.BeginUpdate();
			this.Items.Clear();
			for (int i = 0; i < listctrl.Items.Count; i++)
			{
				string text = listctrl.Items[i].SubItems[column].Text;
				if (text != string.Empty && !this.Items.Contains(text))
					this.Items.Add(text);
			}
			this.EndUpdate();
			this.Text = subItem.Text;
			return true;
		}

		public void Unload()
		{
			this.Visible = false;
			this.item = null;
			this.subItem = null;
			this.listControl = null;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Enter and Escape end the edit here instead of reaching the dialog's buttons.
			if (keyData == Keys.Enter || keyData == Keys.Escape)
				return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (listControl != null && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape))
			{
				listControl.EndEmbeddedEdit(e.KeyCode == Keys.Enter);
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);
			if (listControl != null && this.SelectedIndex >= 0)
			{
				this.Text = (string)this.Items[this.SelectedIndex];
				listControl.EndEmbeddedEdit(true);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (listControl != null)
				listControl.EndEmbeddedEdit(true);
		}
	}
}
