// OutSmart's commands as a user gives them in the stand-in Outlook (OutlookFixture): the toolbar
// buttons and search combos, the add-e-mail, login, address book and contact windows they open,
// and the options page; the QuasaRa service stand-in is the server, and what it stored is read back
// from it. A run starts with no saved login; most tests save one first, as a successful login does.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid;
using Microsoft.Office.Interop.Outlook;
using OutlookHost;
using QuasaRa.Addins.Common;
using QuasaRa.Addins.Common.SCWebService;
using Xunit;
using CommandBarButton = OutlookHost.CommandBarButton;
using CommandBarComboBox = OutlookHost.CommandBarComboBox;
using Inspector = OutlookHost.Inspector;

namespace OutSmart.Tests
{
	[Collection("QuasaRa service")]
	public class OutlookCommandTests
	{
		// The key that XtraFormLogin encrypts the saved password with
		private const string ConfigKey = "YOUR_CONFIG_KEY";

		private readonly QuasaRaServiceFixture service;

		public OutlookCommandTests(QuasaRaServiceFixture service)
		{
			this.service = service;
		}

		/// <summary>
		/// The login a successful login leaves in the settings (anna.berg@example.com).
		/// </summary>
		private static void SaveLogin(string password = "secret1")
		{
			new Config().SetConfig("anna.berg@example.com", EncDec.Encrypt(password, ConfigKey), 1);
		}

		/// <summary>
		/// The mails the server stored for Anna Berg (user 1) and the items they are linked to.
		/// </summary>
		private DataSet History()
		{
			SCWebService ws = new SCWebService();
			ws.Url = service.Url;
			WS_User anna = new WS_User();
			anna.Id = 1;
			return ws.GetUserHistory(anna);
		}

		private static T Window<T>() where T : Form
		{
			return System.Windows.Forms.Application.OpenForms.OfType<T>().Single();
		}

		private static DataGridView Rows(Form form)
		{
			return (DataGridView)OutlookFixture.Find<GridControl>(form, "gridControl1").Controls[0];
		}

		/// <summary>
		/// The NAME of each row in the order the grid shows them.
		/// </summary>
		private static string[] Names(Form form)
		{
			return Rows(form).Rows.Cast<DataGridViewRow>().Select(r => (string)((DataRowView)r.DataBoundItem)["NAME"]).ToArray();
		}

		/// <summary>
		/// Clicks into the row of that name: it becomes the focused (selected) row.
		/// </summary>
		private static DataGridViewRow Select(Form form, string name)
		{
			DataGridView rows = Rows(form);
			DataGridViewRow row = rows.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["NAME"] == name);
			rows.CurrentCell = row.Cells[0];
			return row;
		}

		/// <summary>
		/// Ticks the check box of the row of that name (the first column of the add-e-mail grid).
		/// </summary>
		private static void Check(Form form, string name)
		{
			Select(form, name).Cells[0].Value = true;
		}

		private static void Click(Form form, string button)
		{
			OutlookFixture.Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Types a key into a control (KeyPress, which WinForms raises only from a key message).
		/// </summary>
		private static void Press(Control control, char key)
		{
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new KeyPressEventArgs(key) });
		}

		private static void Search(Form form, string text)
		{
			TextBox box = OutlookFixture.Find<TextBox>(form, "textBoxSearch");
			box.Text = text;
			Press(box, '\r');
		}

		/// <summary>
		/// Double-clicks the address book's grid.
		/// </summary>
		private static void DoubleClick(Form book)
		{
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Rows(book), new object[] { EventArgs.Empty });
		}

		private static string Text(Form form, string label)
		{
			return OutlookFixture.Find<Label>(form, label).Text;
		}

		[Fact]
		public void AddEmails_stores_each_selected_mail_linked_to_the_checked_items()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				MailItemClass john = outlook.Mail("Support contract renewal");
				MailItemClass jane = outlook.Mail("User licences for the ERP rollout");
				outlook.Explorer.Select(new[] { john, jane });
				string[] firstSearch = null;
				// The first form searches by the sender's address; the second searches accounts.
				outlook.OnDialog(f => f is XtraFormAddEmailToSC, f =>
				{
					firstSearch = Names(f);
					Check(f, "John Smith");
					Click(f, "btnOK");
				});
				outlook.OnDialog(f => f is XtraFormAddEmailToSC, f =>
				{
					OutlookFixture.Find<ComboBox>(f, "comboSearchType").SelectedItem = "Account";
					Search(f, "globex");
					Check(f, "Globex Industries");
					Click(f, "btnOK");
				});

				outlook.BarControl<CommandBarButton>(outlook.Bar(), 1).Execute();

				Assert.Equal(new[] { "John Smith" }, firstSearch);
				DataSet history = History();
				DataRow first = history.Tables["Mails"].Select("SUBJECT = 'Support contract renewal'").Last();
				Assert.Equal("John Smith <john.smith@acme.example.com>", first["SENT_FROM"]);
				Assert.Equal(QuasaRaManager.GetUtcDateString(john.SentOn), first["SENT_DATE"]);
				Assert.Equal(john.Body, first["BODY"]);
				Assert.Equal(23, first["EMAIL_TYPE_ID"]);
				DataRow second = history.Tables["Mails"].Select("SUBJECT = 'User licences for the ERP rollout'").Last();
				DataRow firstLink = history.Tables["MailItems"].Select("MAIL_ID = " + first["MAIL_ID"]).Single();
				DataRow secondLink = history.Tables["MailItems"].Select("MAIL_ID = " + second["MAIL_ID"]).Single();
				Assert.Equal(new object[] { 3, 1 }, new[] { firstLink["ITEM_TYPE"], firstLink["ITEM_ID"] });
				Assert.Equal(new object[] { 2, 2 }, new[] { secondLink["ITEM_TYPE"], secondLink["ITEM_ID"] });
				Assert.Equal("AddEmailsToQuasaRa", history.Tables["Commands"].Rows.Cast<DataRow>().Last()["COMMAND_NAME"]);
			});
		}

		[Fact]
		public void AddEmails_without_a_selection_asks_for_one_and_Cancel_stores_nothing_and_ends_the_walk()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				int stored = History().Tables["Mails"].Rows.Count;
				outlook.OnMessage("Please select a message to send to QuasaRa.");
				outlook.BarControl<CommandBarButton>(outlook.Bar(), 1).Execute();

				// Cancel on the first of two mails: no second form (it would be an unexpected dialog).
				outlook.Explorer.Select(new[] { outlook.Mail("Support contract renewal"), outlook.Mail("User licences for the ERP rollout") });
				outlook.OnDialog(f => f is XtraFormAddEmailToSC, f =>
				{
					Check(f, "John Smith");
					Click(f, "btnCancel");
				});
				outlook.BarControl<CommandBarButton>(outlook.Bar(), 1).Execute();

				Assert.Equal(2, outlook.Dialogs.Count);
				Assert.Equal(stored, History().Tables["Mails"].Rows.Count);
			});
		}

		[Fact]
		public void SendAndAdd_records_the_open_mail_and_sends_it()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				MailItemClass mail = (MailItemClass)outlook.Application.CreateItem(0);
				mail.Subject = "Offer for the support contract";
				mail.Body = "Dear John, please find our offer attached.";
				mail.Recipients.Add("John Smith <john.smith@acme.example.com>");
				Inspector inspector = outlook.Open(mail);
				string title = null;
				outlook.OnDialog(f => f is XtraFormAddEmailToSC, f =>
				{
					title = f.Text;
					Check(f, "John Smith");
					Click(f, "btnOK");
				});

				outlook.BarControl<CommandBarButton>(outlook.Bar(OutlookFixture.InspectorBarName, inspector), 1).Execute();

				Assert.Equal("Send and Add E-mail to QuasaRa", title);
				Assert.True(mail.Sent);
				DataSet history = History();
				DataRow stored = history.Tables["Mails"].Select("SUBJECT = 'Offer for the support contract'").Single();
				Assert.Equal(mail.Body, stored["BODY"]);
				DataRow link = history.Tables["MailItems"].Select("MAIL_ID = " + stored["MAIL_ID"]).Single();
				Assert.Equal(new object[] { 3, 1 }, new[] { link["ITEM_TYPE"], link["ITEM_ID"] });
				Assert.Equal("AddEmailToQuasaRa", history.Tables["Commands"].Rows.Cast<DataRow>().Last()["COMMAND_NAME"]);
			});
		}

		[Fact]
		public void SendAndAdd_Cancel_keeps_the_mail_unsent_and_a_Word_mail_gets_its_message()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				MailItemClass mail = (MailItemClass)outlook.Application.CreateItem(0);
				mail.Subject = "Draft that stays";
				mail.Recipients.Add("John Smith <john.smith@acme.example.com>");
				Inspector inspector = outlook.Open(mail);
				outlook.OnDialog(f => f is XtraFormAddEmailToSC, f => Click(f, "btnCancel"));
				outlook.BarControl<CommandBarButton>(outlook.Bar(OutlookFixture.InspectorBarName, inspector), 1).Execute();

				Assert.False(mail.Sent);
				Assert.Contains(mail, outlook.GetFolder("Drafts").Items.Cast<object>());
				Assert.Empty(History().Tables["Mails"].Select("SUBJECT = 'Draft that stays'"));

				// The bar is hidden for a mail edited in Word; its button still gives the message.
				Inspector word = outlook.Open(outlook.Mail("Website relaunch: kick-off meeting"));
				outlook.OnMessage("OutSmart cannot display its own windows when Word is the e-mail editor.");
				outlook.BarControl<CommandBarButton>(outlook.Bar(OutlookFixture.InspectorBarName, word), 1).Execute();
				Assert.Equal(2, outlook.Dialogs.Count);
			});
		}

		[Fact]
		public void AddressBook_searches_from_the_combo_and_the_search_box_with_each_filter()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				CommandBarComboBox combo = outlook.BarControl<CommandBarComboBox>(outlook.Bar(), 3);
				combo.Enter("");
				Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<XtraFormAddressBook>());

				combo.Enter("smi");
				combo.Enter("smi");
				XtraFormAddressBook book = Window<XtraFormAddressBook>();
				Assert.Equal(new[] { "smi" }, combo.Items);
				Assert.Equal(new[] { "Jane Smithers", "John Smith" }, Names(book));
				Assert.Equal("2 items", Text(book, "labelCount"));
				Assert.Equal("You are logged into Example Trading Ltd as Anna Berg", Text(book, "labelUser"));

				OutlookFixture.Find<CheckBox>(book, "checkEditActive").Checked = false;
				Assert.Equal(new[] { "Jane Smithers", "John Smith", "Sam Smithson" }, Names(book));
				OutlookFixture.Find<CheckBox>(book, "checkEditMine").Checked = true;
				Assert.Equal(new[] { "John Smith", "Sam Smithson" }, Names(book));

				Search(book, "brown");
				Assert.Equal(new[] { "Mary Brown" }, Names(book));
				Assert.Equal("1 item", Text(book, "labelCount"));

				Search(book, "");
				Assert.Empty(Names(book));
				Assert.Equal("No items", Text(book, "labelCount"));
				Assert.False(OutlookFixture.Find<GridControl>(book, "gridControl1").Enabled);
			});
		}

		[Fact]
		public void ViewContact_opens_a_window_per_contact_reuses_it_and_opens_it_again_after_closing()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				outlook.BarControl<CommandBarComboBox>(outlook.Bar(), 3).Enter("smith");
				XtraFormAddressBook book = Window<XtraFormAddressBook>();
				Select(book, "John Smith");
				DoubleClick(book);
				XtraFormViewContact view = Window<XtraFormViewContact>();
				Assert.Equal("QuasaRa Contact - John Smith", view.Text);
				Assert.Contains("john.smith@acme.example.com", OutlookFixture.Find<ListView>(view, "listViewDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

				DoubleClick(book);
				Assert.Same(view, Window<XtraFormViewContact>());

				view.Close();
				outlook.DoEvents();
				Assert.False(WindowManager.WindowList.ContainsKey("Contact 1"));
				DoubleClick(book);
				XtraFormViewContact again = Window<XtraFormViewContact>();
				Assert.NotSame(view, again);
				Assert.True(again.Visible);
			});
		}

		[Fact]
		public void AddressBook_from_a_mail_adds_the_contacts_as_To_Cc_and_Bcc_recipients()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				MailItemClass mail = (MailItemClass)outlook.Application.CreateItem(0);
				Inspector inspector = outlook.Open(mail);
				outlook.BarControl<CommandBarComboBox>(outlook.Bar(OutlookFixture.InspectorBarName, inspector), 3).Enter("smi");
				XtraFormAddressBook book = Window<XtraFormAddressBook>();
				Menu.MenuItemCollection menu = OutlookFixture.Find<GridControl>(book, "gridControl1").ContextMenu.MenuItems;

				Select(book, "John Smith");
				menu[0].PerformClick();
				Select(book, "Jane Smithers");
				menu[1].PerformClick();
				OutlookFixture.Find<CheckBox>(book, "checkEditActive").Checked = false;
				Select(book, "Sam Smithson");
				menu[2].PerformClick();

				RecipientClass[] recipients = mail.Recipients.Cast<RecipientClass>().ToArray();
				Assert.Equal(new[] { "John Smith <john.smith@acme.example.com>", "Jane Smithers <jane.smithers@globex.example.com>", "Sam Smithson <sam.smithson@initech.example.com>" },
					recipients.Select(r => r.Name + " <" + r.Address + ">"));
				Assert.Equal(new[] { (int)OlMailRecipientType.olTo, (int)OlMailRecipientType.olCC, (int)OlMailRecipientType.olBCC }, recipients.Select(r => r.Type));
				Assert.True(recipients.All(r => r.Resolved));
			});
		}

		[Fact]
		public void AddressBook_contact_without_an_address_gives_its_alert_and_adds_no_recipient()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				MailItemClass mail = (MailItemClass)outlook.Application.CreateItem(0);
				Inspector inspector = outlook.Open(mail);
				outlook.BarControl<CommandBarButton>(outlook.Bar(OutlookFixture.InspectorBarName, inspector), 2).Execute();
				XtraFormAddressBook book = Window<XtraFormAddressBook>();
				Search(book, "brown");
				Select(book, "Mary Brown");
				outlook.OnMessage("This contact does not have a valid primary email address.");

				OutlookFixture.Find<GridControl>(book, "gridControl1").ContextMenu.MenuItems[0].PerformClick();

				Assert.Single(outlook.Dialogs);
				Assert.Equal(0, mail.Recipients.Count);
			});
		}

		[Fact]
		public void Login_form_opens_without_a_saved_login_and_on_a_refused_one_reports_a_wrong_password_and_the_saved_login_is_used_next()
		{
			OutlookFixture.Run(outlook =>
			{
				outlook.OnMessage("Unable to connect to QuasaRa: Incorrect email address or password.");
				outlook.OnDialog(f => f is XtraFormLogin, f =>
				{
					OutlookFixture.Find<TextBox>(f, "textEmailAddress").Text = "anna.berg@example.com";
					OutlookFixture.Find<TextBox>(f, "textPassword").Text = "secret2";
					Click(f, "btnLogin");
					OutlookFixture.Find<TextBox>(f, "textPassword").Text = "secret1";
					Click(f, "btnLogin");
				});
				CommandBarButton addressBook = outlook.BarControl<CommandBarButton>(outlook.Bar(), 2);
				addressBook.Execute();

				Assert.Equal(new[] { "QuasaRa Login: QuasaRa Login", "QuasaRa Alert: Unable to connect to QuasaRa: Incorrect email address or password." }, outlook.Dialogs);
				Config config = new Config();
				Assert.Equal("anna.berg@example.com", config.EmailAddress);
				Assert.Equal("secret1", EncDec.Decrypt(config.Password, ConfigKey));
				Window<XtraFormAddressBook>().Close();

				// No login form now (it would be an unexpected dialog).
				addressBook.Execute();
				Assert.Equal("You are logged into Example Trading Ltd as Anna Berg", Text(Window<XtraFormAddressBook>(), "labelUser"));
				Assert.Equal(2, outlook.Dialogs.Count);
				Window<XtraFormAddressBook>().Close();

				// A saved password that the server refuses opens the login form on the saved login.
				SaveLogin("secret2");
				outlook.OnDialog(f => f is XtraFormLogin, f =>
				{
					Assert.Equal("anna.berg@example.com", OutlookFixture.Find<TextBox>(f, "textEmailAddress").Text);
					OutlookFixture.Find<TextBox>(f, "textPassword").Text = "secret1";
					Click(f, "btnLogin");
				});
				addressBook.Execute();
				Assert.Equal(3, outlook.Dialogs.Count);
				Assert.Equal("You are logged into Example Trading Ltd as Anna Berg", Text(Window<XtraFormAddressBook>(), "labelUser"));
			});
		}

		[Fact]
		public void A_server_range_without_the_add_ins_version_gives_the_newer_version_message()
		{
			string data = File.ReadAllText(service.DataFile);
			try
			{
				XDocument changed = XDocument.Parse(data);
				changed.Root.Element("Constants").Elements().Single(e => (string)e.Attribute("Name") == "OUTLOOK_TOOLBAR_NEXT_VERSION").SetAttributeValue("Value", "10100");
				changed.Save(service.DataFile);
				OutlookFixture.Run(outlook =>
				{
					outlook.OnMessage("A newer version of this product is available.");
					outlook.BarControl<CommandBarButton>(outlook.Bar(), 2).Execute();

					Assert.Single(outlook.Dialogs);
					Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<XtraFormAddressBook>());

					// Send and Add on an open mail gives the same message.
					Inspector inspector = outlook.Open(outlook.Mail("Support contract renewal"));
					outlook.OnMessage("A newer version of this product is available.");
					outlook.BarControl<CommandBarButton>(outlook.Bar(OutlookFixture.InspectorBarName, inspector), 1).Execute();
					Assert.Equal(2, outlook.Dialogs.Count);
				});
			}
			finally
			{
				File.WriteAllText(service.DataFile, data);
			}
		}

		[Fact]
		public void Options_page_QuasaRa_shows_the_saved_login_and_applies_a_new_one()
		{
			OutlookFixture.Run(outlook =>
			{
				SaveLogin();
				PropertyPages pages = outlook.Application.GetOptionsPages();
				Assert.Equal(1, pages.Count);
				Assert.Equal("QuasaRa", pages.Title(1));
				PropertyPage page = Assert.IsType<PropertyPage>(pages.Item(1));
				Assert.Equal("anna.berg@example.com", OutlookFixture.Find<TextBox>(page, "textEmailAddress").Text);
				Assert.Equal("secret1", OutlookFixture.Find<TextBox>(page, "textPassword").Text);
				Assert.Equal(service.Url, OutlookFixture.Find<TextBox>(page, "textServer").Text);

				// Under Mono the page cannot reach its COM client site (it looks for System.Windows.Forms
				// beside mscorlib and for Control.ActiveXInstance) and says so when it loads and when
				// the first change makes it tell Outlook.
				outlook.OnMessage("PropertyPage error: the add-in has fired an exception.");
				outlook.OnMessage("PropertyPage error: the add-in has fired an exception.");
				outlook.OnDialog(f => f is PropertyPagesForm, f =>
				{
					OutlookFixture.Find<TextBox>(f, "textEmailAddress").Text = "ben.carter@example.com";
					OutlookFixture.Find<TextBox>(f, "textPassword").Text = "secret2";
					((Button)f.AcceptButton).PerformClick();
				});
				new PropertyPagesForm("Options", pages).ShowDialog();
				Assert.Equal(3, outlook.Dialogs.Count);

				Config config = new Config();
				Assert.Equal("ben.carter@example.com", config.EmailAddress);
				Assert.Equal("secret2", EncDec.Decrypt(config.Password, ConfigKey));
				Assert.Equal(service.Url, config.WsUrl);
			});
		}
	}
}
