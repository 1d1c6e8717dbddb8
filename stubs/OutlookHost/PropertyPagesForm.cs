// Stand-in Outlook: the Options dialog with the pages the add-ins added, one tab each. OK and Apply
// let the pages apply their changes.
using System;
using System.Windows.Forms;

namespace OutlookHost
{
	public class PropertyPagesForm : Form
	{
		public PropertyPagesForm(string title, PropertyPages pages)
		{
			Text = title;
			Size = new System.Drawing.Size(480, 440);
			StartPosition = FormStartPosition.CenterParent;
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			for (int i = 1; i <= pages.Count; i++)
			{
				TabPage tab = new TabPage(pages.Title(i));
				Control page = (Control)pages.Item(i);
				page.Dock = DockStyle.Fill;
				tab.Controls.Add(page);
				tabs.TabPages.Add(tab);
			}

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.AutoSize = true;
			Button apply = new Button();
			apply.Text = "&Apply";
			apply.Click += delegate { pages.Apply(); };
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.Click += delegate
			{
				pages.Apply();
				DialogResult = DialogResult.OK;
			};
			buttons.Controls.Add(apply);
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(tabs);
			Controls.Add(buttons);
		}
	}
}
