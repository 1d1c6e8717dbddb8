// Stand-in Outlook: the window of an inspector, which shows one mail item with the add-ins'
// toolbars. A new or draft mail can be edited (recipients, subject, text), saved and sent; a
// received one is read only. Edits go straight into the item, as the add-in reads it from there.
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
	public class InspectorForm : Form
	{
		private Inspector inspector;
		private MailItemClass mail;
		private TextBox from = new TextBox();
		private TextBox to = new TextBox();
		private TextBox cc = new TextBox();
		private TextBox bcc = new TextBox();
		private TextBox subject = new TextBox();
		private TextBox body = new TextBox();
		private bool editable;
		private bool loading;
		private bool dirty;
		private bool closing;

		public InspectorForm(Inspector inspector)
		{
			this.inspector = inspector;
			mail = (MailItemClass)inspector.CurrentItem;
			MailStore store = inspector.Application.Session.Store;
			Folder folder = store.FolderOf(mail);
			editable = folder == null || folder == store.GetFolder("Drafts");
			Size = new System.Drawing.Size(720, 520);

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			if (editable)
				file.DropDownItems.Add(new ToolStripMenuItem("Sen&d", null, delegate { Send(); }, Keys.Alt | Keys.S));
			file.DropDownItems.Add(new ToolStripMenuItem("&Save", null, delegate { mail.Save(); dirty = false; }, Keys.Control | Keys.S));
			file.DropDownItems.Add(new ToolStripMenuItem("&Close", null, delegate { Close(); }));
			menu.Items.Add(file);

			TableLayoutPanel fields = new TableLayoutPanel();
			fields.Dock = DockStyle.Fill;
			fields.ColumnCount = 2;
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			AddField(fields, "From:", from);
			AddField(fields, "To...", to);
			AddField(fields, "Cc...", cc);
			AddField(fields, "Bcc...", bcc);
			AddField(fields, "Subject:", subject);
			body.Multiline = true;
			body.ScrollBars = ScrollBars.Vertical;
			body.Dock = DockStyle.Fill;
			fields.Controls.Add(body, 0, fields.RowCount);
			fields.SetColumnSpan(body, 2);
			fields.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			fields.RowCount++;
			from.ReadOnly = true;
			foreach (TextBox box in new TextBox[] { to, cc, bcc, subject, body })
				box.ReadOnly = !editable;
			subject.TextChanged += delegate { if (!loading) { mail.Subject = subject.Text; dirty = true; } };
			body.TextChanged += delegate { if (!loading) { mail.Body = body.Text; dirty = true; } };
			to.Validated += delegate { SetRecipients(to, OlMailRecipientType.olTo); };
			cc.Validated += delegate { SetRecipients(cc, OlMailRecipientType.olCC); };
			bcc.Validated += delegate { SetRecipients(bcc, OlMailRecipientType.olBCC); };

			ToolStripContainer container = new ToolStripContainer();
			container.Dock = DockStyle.Fill;
			container.ContentPanel.Controls.Add(fields);
			Controls.Add(container);
			Controls.Add(menu);
			MainMenuStrip = menu;

			ToolbarView toolbars = new ToolbarView(inspector.CommandBars, container);
			toolbars.Executed += delegate { ShowItem(); };
			inspector.Activated += delegate { if (!ContainsFocus) Activate(); };
			inspector.Closed += delegate { if (!closing && !IsDisposed) Close(); };
			Activated += delegate
			{
				inspector.Activate();
				ShowItem();
			};
			Deactivate += delegate { if (!inspector.Disconnected) inspector.Deactivate(); };
			FormClosing += AskSave;
			ShowItem();
		}

		private static void AddField(TableLayoutPanel fields, string label, TextBox box)
		{
			Label caption = new Label();
			caption.Text = label;
			caption.AutoSize = true;
			caption.Anchor = AnchorStyles.Left;
			box.Dock = DockStyle.Fill;
			fields.Controls.Add(caption, 0, fields.RowCount);
			fields.Controls.Add(box, 1, fields.RowCount);
			fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			fields.RowCount++;
		}

		/// <summary>
		/// Shows the item as it is now (an add-in may have added recipients to it).
		/// </summary>
		private void ShowItem()
		{
			if (inspector.Disconnected || IsDisposed)
				return;
			loading = true;
			try
			{
				Text = inspector.Caption;
				from.Text = mail.SenderEmailAddress != null && mail.SenderEmailAddress.Length > 0 ? mail.SenderName + " <" + mail.SenderEmailAddress + ">" : mail.SenderName;
				to.Text = RecipientsOf(OlMailRecipientType.olTo);
				cc.Text = RecipientsOf(OlMailRecipientType.olCC);
				bcc.Text = RecipientsOf(OlMailRecipientType.olBCC);
				if (subject.Text != (mail.Subject ?? ""))
					subject.Text = mail.Subject ?? "";
				if (body.Text != (mail.Body ?? ""))
					body.Text = mail.Body ?? "";
			}
			finally
			{
				loading = false;
			}
		}

		private string RecipientsOf(OlMailRecipientType type)
		{
			ArrayList names = new ArrayList();
			foreach (Recipient recipient in mail.Recipients)
				if (recipient.Type == (int)type)
					names.Add(String.IsNullOrEmpty(recipient.Address) || recipient.Address == recipient.Name ? recipient.Name : recipient.Name + " <" + recipient.Address + ">");
			return String.Join("; ", (string[])names.ToArray(typeof(string)));
		}

		/// <summary>
		/// The recipients of one kind become the names typed in their box.
		/// </summary>
		private void SetRecipients(TextBox box, OlMailRecipientType type)
		{
			if (!editable || box.Text == RecipientsOf(type))
				return;
			RecipientsClass recipients = (RecipientsClass)mail.Recipients;
			for (int i = recipients.Count; i >= 1; i--)
				if (recipients.Item(i).Type == (int)type)
					recipients.Remove(i);
			foreach (string name in box.Text.Split(';'))
				if (name.Trim().Length > 0)
					recipients.Add(name.Trim()).Type = (int)type;
			dirty = true;
		}

		private void Send()
		{
			SetRecipients(to, OlMailRecipientType.olTo);
			SetRecipients(cc, OlMailRecipientType.olCC);
			SetRecipients(bcc, OlMailRecipientType.olBCC);
			if (mail.Recipients.Count == 0)
			{
				MessageBox.Show(this, "There must be at least one name or distribution list in the To, Cc, or Bcc box.", "Microsoft Office Outlook");
				return;
			}
			mail.Send();
		}

		/// <summary>
		/// Closing an edited mail asks whether to save it, as Outlook does.
		/// </summary>
		private void AskSave(object sender, FormClosingEventArgs e)
		{
			if (inspector.Disconnected)
				return;
			int saveMode = 1;
			if (editable && dirty)
			{
				DialogResult answer = MessageBox.Show(this, "Do you want to save changes?", "Microsoft Office Outlook", MessageBoxButtons.YesNoCancel);
				if (answer == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				saveMode = answer == DialogResult.Yes ? 0 : 1;
			}
			closing = true;
			inspector.Close(saveMode);
		}
	}
}
