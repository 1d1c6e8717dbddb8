// The QuasaRa library's calls, as the add-ins make them, against the QuasaRa service stand-in and its
// data file (stubs/QuasaRaService/QuasaRaData.xml); WordManager on the Word stand-in. The library
// reports some failures in a MessageBox, which would wait for a click: these tests keep off those paths.
using System;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using QuasaRa.Addins.Common;
using QuasaRa.Addins.Common.SCWebService;
using Xunit;

namespace OutSmart.Tests
{
	[Collection("QuasaRa service")]
	public class QuasaRaManagerTests
	{
		private static readonly string Field = WordManager.LeftDelim + "FIRST_NAME" + WordManager.RightDelim;

		private static void LogIn()
		{
			Assert.True(QuasaRaManager.Login("anna.berg@example.com", "secret1"));
		}

		private static string[] Names(DataSet ds)
		{
			return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["NAME"]).OrderBy(n => n).ToArray();
		}

		/// <summary>
		/// What the server recorded for the current user, read through the library's own proxy.
		/// </summary>
		private static DataSet History()
		{
			SCWebService ws = new SCWebService();
			ws.Url = QuasaRaManager.Server;
			return ws.GetUserHistory(QuasaRaManager.CurrentUser);
		}

		[Fact]
		public void IsValidVersion_accepts_the_servers_range_and_rejects_a_newer_version()
		{
			Assert.True(QuasaRaManager.IsValidVersion("OUTLOOK_TOOLBAR", "010200"));
			Assert.Throws<VersionMismatchException>(() => QuasaRaManager.IsValidVersion("OUTLOOK_TOOLBAR", "010300"));
		}

		[Fact]
		public void Login_checks_the_password()
		{
			Assert.Throws<QuasaRaException>(() => QuasaRaManager.Login("anna.berg@example.com", "secret2"));
			LogIn();
			Assert.Equal("Anna Berg", QuasaRaManager.User);
			Assert.Equal("Example Trading Ltd", QuasaRaManager.Organization);
		}

		[Fact]
		public void FindItems_filters_each_item_type_by_name_owner_and_state()
		{
			LogIn();
			DataSet contacts = QuasaRaManager.FindItems("Contact", "SMI", false, true);
			Assert.Equal(new[] { "Jane Smithers", "John Smith" }, Names(contacts));
			DataRow john = contacts.Tables[0].Select("CONTACT_ID = 1").Single();
			Assert.Equal(new object[] { "Sales Manager", "Acme Corporation" }, new[] { john["JOB_TITLE"], john["ACCOUNT_NAME"] });
			Assert.Equal(new[] { "John Smith", "Sam Smithson" }, Names(QuasaRaManager.FindItems("Contact", "smi", true, false)));
			Assert.Equal(new[] { "Acme Corporation", "Initech" }, Names(QuasaRaManager.FindItems("Account", "", true, false)));
			Assert.Equal(new[] { "Acme website relaunch" }, Names(QuasaRaManager.FindItems("Project", "a", true, true)));
			Assert.Equal(new[] { "Globex licences" }, Names(QuasaRaManager.FindItems("Opportunity", "globex", false, true)));
			Assert.Equal(new[] { "Acme order 1001" }, Names(QuasaRaManager.FindItems("Order", "order", false, true)));
		}

		[Fact]
		public void FindGlobalItems_searches_every_item_type()
		{
			LogIn();
			DataSet ds = QuasaRaManager.FindGlobalItems("acme", false, true);
			Assert.Equal(new[] { 2, 4, 5, 6 }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["ITEM_TYPE"]).OrderBy(t => t));
		}

		[Fact]
		public void FindGlobalItemsByEmailAddress_finds_the_items_with_that_address()
		{
			LogIn();
			Assert.Equal(new[] { "Acme Corporation", "John Smith" }, Names(QuasaRaManager.FindGlobalItemsByEmailAddress("@ACME.example", false, true)));
		}

		[Fact]
		public void AttachEmail_stores_the_mail_linked_to_the_chosen_items()
		{
			LogIn();
			DataSet items = QuasaRaManager.FindGlobalItems("Acme support", false, true);
			MailItemClass mail = new MailItemClass();
			mail.SenderName = "John Smith";
			mail.SenderEmailAddress = "john.smith@acme.example.com";
			mail.SentOn = new DateTime(2024, 5, 6, 7, 8, 9);

			QuasaRaManager.AttachEmail(items, mail, OutlookManager.EXISTING_MESSAGE, "Support offer", "Please find our offer.");

			DataSet history = History();
			DataRow stored = history.Tables["Mails"].Select("SUBJECT = 'Support offer'").Single();
			Assert.Equal("John Smith <john.smith@acme.example.com>", stored["SENT_FROM"]);
			Assert.Equal(QuasaRaManager.GetUtcDateString(mail.SentOn), stored["SENT_DATE"]);
			Assert.Equal(23, stored["EMAIL_TYPE_ID"]);
			DataRow link = history.Tables["MailItems"].Select("MAIL_ID = " + stored["MAIL_ID"]).Single();
			Assert.Equal(new object[] { 4, 1 }, new[] { link["ITEM_TYPE"], link["ITEM_ID"] });
		}

		[Fact]
		public void InsertTask_sends_status_and_priority_as_the_servers_list_ids()
		{
			LogIn();
			TaskItemClass task = new TaskItemClass();
			task.EntryID = "TASK-0001";
			task.Subject = "Call John";
			task.Status = OlTaskStatus.olTaskWaiting;
			task.Importance = OlImportance.olImportanceNormal;

			QuasaRaManager.InsertTask(task);

			DataRow stored = History().Tables["Tasks"].Select("OUTLOOK_ENTRYID = 'TASK-0001'").Single();
			Assert.Equal("Call John", stored["SUBJECT"]);
			Assert.Equal(15, stored["STATUS_ID"]);
			Assert.Equal(2, stored["PRIORITY_ID"]);
		}

		[Fact]
		public void InsertContact_stores_the_contact_under_its_Outlook_id()
		{
			LogIn();
			ContactItemClass contact = new ContactItemClass();
			contact.EntryID = "CONTACT-0001";
			contact.FirstName = "Olga";
			contact.LastName = "Nowak";
			contact.Email1Address = "olga.nowak@nowak.example.org";
			contact.Sensitivity = OlSensitivity.olPrivate;

			QuasaRaManager.InsertContact(contact);

			WS_Contact stored = QuasaRaManager.GetContactByOutlookId("CONTACT-0001");
			Assert.Equal("olga.nowak@nowak.example.org", stored.WORK_EMAIL);
			Assert.Equal(1, stored.IS_PRIVATE);
			Assert.Equal(new[] { "Olga Nowak" }, Names(QuasaRaManager.FindItems("Contact", "nowak", true, true)));
		}

		[Fact]
		public void GetContactById_gives_the_contact_and_an_empty_address_when_it_has_none()
		{
			LogIn();
			Assert.Equal("john.smith@acme.example.com", QuasaRaManager.GetContactById(1).WORK_EMAIL);
			WS_Contact mary = QuasaRaManager.GetContactById(4);
			Assert.Equal("Brown", mary.LAST_NAME);
			Assert.Equal("", mary.WORK_EMAIL);
		}

		[Fact]
		public void GetMailMergeTemplates_lists_the_templates()
		{
			LogIn();
			DataRow template = QuasaRaManager.GetMailMergeTemplates().Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal(new object[] { 1, "Welcome letter" }, new[] { template["DOCUMENT_ID"], template["NAME"] });
		}

		[Fact]
		public void DownloadDocument_unzips_the_template_to_the_temp_folder()
		{
			LogIn();
			string templateName = QuasaRaManager.DownloadDocument(1);
			Assert.Equal("WelcomeLetter.dot", templateName);
			Assert.StartsWith("Dear " + Field, File.ReadAllText(Path.GetTempPath() + templateName));
		}

		[Fact]
		public void GetItemForMerge_gives_each_kind_of_item()
		{
			LogIn();
			Assert.IsType<WS_Account>(QuasaRaManager.GetItemForMerge("Account", 1));
			Assert.Equal("Smith", ((WS_Contact)QuasaRaManager.GetItemForMerge("Contact", 1)).LAST_NAME);
			Assert.IsType<WS_Project>(QuasaRaManager.GetItemForMerge("Project", 2));
			Assert.Equal(1, ((WS_Opportunity)QuasaRaManager.GetItemForMerge("Opportunity", 1)).Opportunity_Id);
			Assert.Equal(2, ((WS_Order)QuasaRaManager.GetItemForMerge("Order", 2)).ORDER_ID);
			Assert.IsType<WS_User_Merge>(QuasaRaManager.GetItemForMerge("User", 0));
			Assert.IsType<WS_Organization>(QuasaRaManager.GetItemForMerge("Organization", 0));
			Assert.Null(QuasaRaManager.GetItemForMerge("Account", 99));
		}

		[Fact]
		public void GetOpportunityLineItems_and_GetOrderLineItems_give_the_items_line_items()
		{
			LogIn();
			Assert.Equal(2, QuasaRaManager.GetOpportunityLineItems((WS_Opportunity)QuasaRaManager.GetItemForMerge("Opportunity", 1)).Length);
			Assert.Equal(3, QuasaRaManager.GetOrderLineItems((WS_Order)QuasaRaManager.GetItemForMerge("Order", 1)).Length);
		}

		[Fact]
		public void LogToolbarCommand_is_recorded_for_the_user()
		{
			LogIn();
			QuasaRaManager.LogToolbarCommand("OUTLOOK_TOOLBAR", "010200", "ShowAddressBook", 11);
			Assert.Contains(History().Tables["Commands"].Rows.Cast<DataRow>(),
				r => (string)r["COMMAND_NAME"] == "ShowAddressBook" && (string)r["OFFICE_APP_VERSION"] == "11");
		}

		[Fact]
		public void SendEmail_is_accepted_with_the_service_key()
		{
			QuasaRaManager.SendEmail();
		}

		[Fact]
		public void WordManager_opens_a_template_finds_and_merges_a_field()
		{
			LogIn();
			string templateName = QuasaRaManager.DownloadDocument(1);
			Word.ApplicationClass word = new Word.ApplicationClass();
			WordManager manager = new WordManager(word);

			manager.OpenDoc(templateName);
			Assert.True(manager.FindInActiveDocument(Field));
			Assert.False(manager.FindInActiveDocument("catalog price"));
			manager.ReplaceAndRestoreSelection(Field, "John");

			Assert.StartsWith("Dear John " + WordManager.LeftDelim + "LAST_NAME", word.ActiveDocument.Content.Text);
		}

		[Fact]
		public void WordManager_adds_a_document_and_merges_a_long_text_in_pieces()
		{
			LogIn();
			string templateName = QuasaRaManager.DownloadDocument(1);
			Word.ApplicationClass word = new Word.ApplicationClass();
			WordManager manager = new WordManager(word);
			string text = new string('x', 300) + "\nend";

			manager.AddDoc(templateName);
			manager.ReplaceAndRestoreSelection(WordManager.LeftDelim + "JOB_TITLE" + WordManager.RightDelim, text);

			Assert.True(word.Visible);
			Assert.Contains("As " + text.Replace("\n", "\r") + " you", word.ActiveDocument.Content.Text);
		}

		[Fact]
		public void WordManager_GetVersion_reads_the_major_version_of_Word()
		{
			WordManager.Application = new Word.ApplicationClass();
			Assert.Equal(11, WordManager.GetVersion());
		}
	}
}
