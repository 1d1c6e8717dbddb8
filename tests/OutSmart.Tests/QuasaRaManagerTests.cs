// The QuasaRa library's calls, as the add-ins make them, against the QuasaRa service stand-in and its
// data file (stubs/QuasaRaService/QuasaRaData.xml); WordManager on the Word stand-in. The library
// reports some failures in a MessageBox, which would wait for a click: these tests keep off those paths.
using System;
using System.Data;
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
		public void FindItems_searches_projects_opportunities_and_orders()
		{
			LogIn();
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
		}

		[Fact]
		public void GetMailMergeTemplates_lists_the_templates()
		{
			LogIn();
			DataRow template = QuasaRaManager.GetMailMergeTemplates().Tables[0].Rows.Cast<DataRow>().Single();
			Assert.Equal(new object[] { 1, "Welcome letter" }, new[] { template["DOCUMENT_ID"], template["NAME"] });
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
