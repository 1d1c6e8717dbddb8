// Stand-in Outlook: shows a window's command bars as toolbars (one ToolStrip per visible, enabled
// bar, in the panel of its position) with their buttons and combo boxes, and passes
// the user's clicks and entries back to the command bar objects, which raise Click and Change.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookHost
{
	public class ToolbarView
	{
		private CommandBars bars;
		private ToolStripContainer container;
		private Hashtable strips = new Hashtable();
		private Hashtable items = new Hashtable();
		private bool pending;
		private bool updating;

		public ToolbarView(CommandBars bars, ToolStripContainer container)
		{
			this.bars = bars;
			this.container = container;
			bars.Changed += delegate { Schedule(); };
			container.HandleCreated += delegate { UpdateToolbars(); };
			UpdateToolbars();
		}

		/// <summary>
		/// Raised after a click or an entry has gone to the add-in, which may have changed what
		/// the window shows.
		/// </summary>
		public event EventHandler Executed;

		/// <summary>
		/// Changes come one property at a time; the toolbars are redrawn once they are done.
		/// </summary>
		private void Schedule()
		{
			if (!container.IsHandleCreated)
				return;
			if (pending)
				return;
			pending = true;
			container.BeginInvoke(new MethodInvoker(UpdateToolbars));
		}

		public void UpdateToolbars()
		{
			pending = false;
			if (bars.Disconnected || container.IsDisposed)
				return;
			updating = true;
			try
			{
				ArrayList shown = new ArrayList();
				foreach (CommandBar bar in bars)
				{
					shown.Add(bar);
					ToolStrip strip = (ToolStrip)strips[bar];
					bool created = strip == null;
					if (created)
					{
						strip = new ToolStrip();
						strip.Stretch = false;
						strips[bar] = strip;
					}
					strip.Text = bar.NameLocal;
					strip.Visible = bar.Visible && bar.Enabled;
					UpdateItems(strip, bar);
					if (created)
						PanelOf(bar.Position).Join(strip, bar.RowIndex);
					strip.PerformLayout();
					strip.Parent.PerformLayout();
				}
				foreach (CommandBar bar in new ArrayList(strips.Keys))
					if (!shown.Contains(bar))
					{
						ToolStrip strip = (ToolStrip)strips[bar];
						strips.Remove(bar);
						strip.Parent.Controls.Remove(strip);
						strip.Dispose();
					}
			}
			finally
			{
				updating = false;
			}
		}

		private ToolStripPanel PanelOf(MsoBarPosition position)
		{
			switch (position)
			{
				case MsoBarPosition.msoBarLeft:
					return container.LeftToolStripPanel;
				case MsoBarPosition.msoBarRight:
					return container.RightToolStripPanel;
				case MsoBarPosition.msoBarBottom:
					return container.BottomToolStripPanel;
				default:
					return container.TopToolStripPanel;
			}
		}

		/// <summary>
		/// The strip's items follow the bar's controls; a control that begins a group has a
		/// separator before it.
		/// </summary>
		private void UpdateItems(ToolStrip strip, CommandBar bar)
		{
			ArrayList wanted = new ArrayList();
			foreach (CommandBarControl control in bar.Controls)
			{
				if (control.BeginGroup && wanted.Count > 0)
					wanted.Add(SeparatorOf(control));
				ToolStripItem item = ItemOf(control);
				UpdateItem(item, control);
				wanted.Add(item);
			}
			bool same = wanted.Count == strip.Items.Count;
			for (int i = 0; same && i < wanted.Count; i++)
				same = strip.Items[i] == wanted[i];
			if (!same)
			{
				strip.Items.Clear();
				foreach (ToolStripItem item in wanted)
					strip.Items.Add(item);
			}
		}

		private ToolStripItem SeparatorOf(CommandBarControl control)
		{
			string key = "separator";
			Hashtable separators = (Hashtable)items[key];
			if (separators == null)
				items[key] = separators = new Hashtable();
			ToolStripItem separator = (ToolStripItem)separators[control];
			if (separator == null)
				separators[control] = separator = new ToolStripSeparator();
			return separator;
		}

		private ToolStripItem ItemOf(CommandBarControl control)
		{
			ToolStripItem item = (ToolStripItem)items[control];
			if (item != null)
				return item;
			if (control is CommandBarButton)
			{
				CommandBarButton button = (CommandBarButton)control;
				item = new ToolStripButton();
				item.Click += delegate { Run(button.Execute); };
			}
			else
			{
				CommandBarComboBox combo = (CommandBarComboBox)control;
				ToolStripComboBox box = new ToolStripComboBox();
				box.DropDownStyle = control.Type == MsoControlType.msoControlDropdown ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				box.SelectedIndexChanged += delegate
				{
					if (!updating && box.SelectedIndex >= 0)
						Run(delegate { combo.Enter((string)box.SelectedItem); });
				};
				box.KeyDown += delegate(object sender, KeyEventArgs e)
				{
					if (e.KeyCode == Keys.Enter)
					{
						e.SuppressKeyPress = true;
						Run(delegate { combo.Enter(box.Text); });
					}
				};
				item = box;
			}
			items[control] = item;
			return item;
		}

		private void UpdateItem(ToolStripItem item, CommandBarControl control)
		{
			item.Enabled = control.Enabled;
			item.Visible = control.Visible;
			item.ToolTipText = control.TooltipText.Length > 0 ? control.TooltipText : control.Caption;
			CommandBarButton button = control as CommandBarButton;
			if (button != null)
			{
				ToolStripButton strip = (ToolStripButton)item;
				// A button without a face and caption shows its tip, so that it can be told apart.
				strip.Text = button.Caption.Length > 0 || button.Face != null ? button.Caption : button.TooltipText;
				strip.Image = button.Face;
				strip.Checked = button.State == MsoButtonState.msoButtonDown;
				if (button.Face == null || button.Style == MsoButtonStyle.msoButtonCaption || button.Style == MsoButtonStyle.msoButtonWrapCaption)
					strip.DisplayStyle = ToolStripItemDisplayStyle.Text;
				else if (button.Style == MsoButtonStyle.msoButtonIcon)
					strip.DisplayStyle = ToolStripItemDisplayStyle.Image;
				else
					strip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				return;
			}
			CommandBarComboBox combo = (CommandBarComboBox)control;
			if (control.Width > 0)
				item.Size = new Size(control.Width, item.Height);
			ToolStripComboBox box = (ToolStripComboBox)item;
			string[] list = combo.Items;
			bool same = list.Length == box.Items.Count;
			for (int i = 0; same && i < list.Length; i++)
				same = (string)box.Items[i] == list[i];
			if (!same)
			{
				box.Items.Clear();
				box.Items.AddRange(list);
			}
			if (combo.DropDownLines > 0)
				box.MaxDropDownItems = combo.DropDownLines;
			if (combo.DropDownWidth > 0)
				box.DropDownWidth = combo.DropDownWidth;
			if (!box.Focused && box.Text != combo.Text)
			{
				if (box.DropDownStyle == ComboBoxStyle.DropDownList)
					box.SelectedIndex = combo.ListIndex - 1;
				else
					box.Text = combo.Text;
			}
		}

		private void Run(MethodInvoker action)
		{
			action();
			if (Executed != null)
				Executed(this, EventArgs.Empty);
		}
	}
}
