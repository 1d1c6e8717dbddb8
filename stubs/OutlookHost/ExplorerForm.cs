// Stand-in Outlook: the main window, which shows an explorer: the folder tree, the mail items of
// the current folder, and the add-ins' toolbars. Selecting items, switching folders, opening an
// item and activating or closing the window go to the explorer, which raises the events.
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
	public class ExplorerForm : Form
	{
		private Explorer explorer;
		private TreeView folders = new TreeView();
		private ListView list = new ListView();
		private ToolStripContainer container = new ToolStripContainer();
		private bool selecting;
		private bool refreshing;
		private bool closing;

		public ExplorerForm(Explorer explorer)
		{
			this.explorer = explorer;
			OutlookApplication application = explorer.Application;
			Size = new System.Drawing.Size(900, 560);

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add(new ToolStripMenuItem("&New Mail Message", null, delegate { NewMail(); }, Keys.Control | Keys.N));
			file.DropDownItems.Add(new ToolStripMenuItem("&Open", null, delegate { OpenSelected(); }, Keys.Control | Keys.O));
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, delegate { application.Quit(); }));
			ToolStripMenuItem tools = new ToolStripMenuItem("&Tools");
			tools.DropDownItems.Add(new ToolStripMenuItem("&Options...", null, delegate { new PropertyPagesForm("Options", application.GetOptionsPages()).ShowDialog(this); }));
			menu.Items.Add(file);
			menu.Items.Add(tools);

			folders.HideSelection = false;
			folders.Nodes.Add(NodeOf(application.Session.Store.Root));
			folders.ExpandAll();
			folders.AfterSelect += delegate { SwitchFolder(); };

			list.View = System.Windows.Forms.View.Details;
			list.FullRowSelect = true;
			list.HideSelection = false;
			list.Columns.Add("From", 160);
			list.Columns.Add("To", 160);
			list.Columns.Add("Subject", 320);
			list.Columns.Add("Sent", 140);
			list.SelectedIndexChanged += delegate
			{
				if (!refreshing && !selecting)
				{
					selecting = true;
					BeginInvoke(new MethodInvoker(SelectItems));
				}
			};
			list.ItemActivate += delegate { OpenSelected(); };

			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			folders.Dock = DockStyle.Fill;
			list.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(folders);
			split.Panel2.Controls.Add(list);
			container.Dock = DockStyle.Fill;
			container.ContentPanel.Controls.Add(split);
			Controls.Add(container);
			Controls.Add(menu);
			MainMenuStrip = menu;
			Load += delegate { split.SplitterDistance = 200; };

			new ToolbarView(explorer.CommandBars, container);
			explorer.Changed += delegate { ShowFolder(); };
			explorer.Activated += delegate { if (!ContainsFocus) Activate(); };
			explorer.Closed += delegate { if (!closing && !IsDisposed) Close(); };
			application.Session.Store.Changed += delegate { if (!IsDisposed) ShowFolder(); };
			Activated += delegate { explorer.Activate(); };
			Deactivate += delegate { if (!explorer.Disconnected) explorer.Deactivate(); };
			FormClosing += delegate
			{
				closing = true;
				explorer.Close();
			};
			ShowFolder();
		}

		private TreeNode NodeOf(Folder folder)
		{
			TreeNode node = new TreeNode(folder.Name);
			node.Tag = folder;
			foreach (Folder child in folder.Folders)
				node.Nodes.Add(NodeOf(child));
			return node;
		}

		private TreeNode FindNode(TreeNodeCollection nodes, Folder folder)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag == folder)
					return node;
				TreeNode found = FindNode(node.Nodes, folder);
				if (found != null)
					return found;
			}
			return null;
		}

		private void SwitchFolder()
		{
			if (refreshing)
				return;
			explorer.CurrentFolder = (Folder)folders.SelectedNode.Tag;
			// The add-in may have cancelled the switch.
			ShowFolder();
		}

		/// <summary>
		/// Shows the current folder, its items and the selection.
		/// </summary>
		private void ShowFolder()
		{
			if (explorer.Disconnected)
				return;
			refreshing = true;
			try
			{
				Text = explorer.Caption;
				Folder folder = explorer.CurrentFolder;
				folders.SelectedNode = FindNode(folders.Nodes, folder);
				ArrayList selected = new ArrayList();
				foreach (object item in explorer.Selection)
					selected.Add(item);
				list.BeginUpdate();
				list.Items.Clear();
				foreach (MailItemClass mail in folder.Items)
				{
					ArrayList to = new ArrayList();
					foreach (Recipient recipient in mail.Recipients)
						if (recipient.Type == (int)OlMailRecipientType.olTo)
							to.Add(recipient.Name);
					ListViewItem row = new ListViewItem(new string[] { mail.SenderName, String.Join("; ", (string[])to.ToArray(typeof(string))), mail.Subject, mail.SentOn.Year < 4501 ? mail.SentOn.ToString("g") : "" });
					row.Tag = mail;
					row.Selected = selected.Contains(mail);
					list.Items.Add(row);
				}
				list.EndUpdate();
			}
			finally
			{
				refreshing = false;
			}
		}

		private void SelectItems()
		{
			selecting = false;
			if (explorer.Disconnected)
				return;
			ArrayList items = new ArrayList();
			foreach (ListViewItem row in list.SelectedItems)
				items.Add(row.Tag);
			ArrayList current = new ArrayList();
			foreach (object item in explorer.Selection)
				current.Add(item);
			if (items.Count != current.Count || !SameItems(items, current))
				explorer.Select(items);
		}

		private static bool SameItems(ArrayList a, ArrayList b)
		{
			foreach (object item in a)
				if (!b.Contains(item))
					return false;
			return true;
		}

		private void OpenSelected()
		{
			foreach (ListViewItem row in list.SelectedItems)
				explorer.Application.Inspectors.Add(row.Tag);
		}

		private void NewMail()
		{
			explorer.Application.Inspectors.Add(explorer.Application.CreateItem(0));
		}
	}
}
