// An example of the QuasaRa library's calls that OutSmart does not make: login, an Outlook task and
// contact inserted into QuasaRa and the contact read back, and a mail-merge template downloaded and
// merged with a QuasaRa contact in Word. It talks to the service that the setting WsUrl names;
// `./start.sh --example <e-mail address> <password>` starts the service stand-in, sets WsUrl and runs it.
using System;
using System.Data;
using System.IO;
using Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using QuasaRa.Addins.Common;
using QuasaRa.Addins.Common.SCWebService;

namespace QuasaRaExample
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("Usage: QuasaRaExample.exe <e-mail address> <password>");
				return 2;
			}
			try
			{
				QuasaRaManager.Login(args[0], args[1]);
			}
			catch (QuasaRaException ex)
			{
				Console.WriteLine("Login: " + ex.Message);
				return 1;
			}
			Console.WriteLine("Login: " + QuasaRaManager.User + " of " + QuasaRaManager.Organization + " at " + QuasaRaManager.Server);

			TaskItemClass task = new TaskItemClass();
			task.EntryID = "EXAMPLE-TASK-1";
			task.Subject = "Call John Smith";
			QuasaRaManager.InsertTask(task);
			Console.WriteLine("InsertTask: \"" + task.Subject + "\" (Outlook id " + task.EntryID + ") inserted");

			ContactItemClass contact = new ContactItemClass();
			contact.EntryID = "EXAMPLE-CONTACT-1";
			contact.FirstName = "Olga";
			contact.LastName = "Nowak";
			contact.Email1Address = "olga.nowak@nowak.example.org";
			QuasaRaManager.InsertContact(contact);
			Console.WriteLine("InsertContact: " + contact.FirstName + " " + contact.LastName + " (Outlook id " + contact.EntryID + ") inserted");
			WS_Contact stored = QuasaRaManager.GetContactByOutlookId(contact.EntryID);
			Console.WriteLine("GetContactByOutlookId: " + stored.FIRST_NAME + " " + stored.LAST_NAME + " <" + stored.WORK_EMAIL + ">");

			DataTable templates = QuasaRaManager.GetMailMergeTemplates().Tables[0];
			Console.WriteLine("GetMailMergeTemplates:");
			foreach (DataRow row in templates.Rows)
			{
				Console.WriteLine("  " + row["DOCUMENT_ID"] + " " + row["NAME"] + " (" + row["FILE_NAME"] + ")");
			}
			string templateName = QuasaRaManager.DownloadDocument((int)templates.Rows[0]["DOCUMENT_ID"]);
			Console.WriteLine("DownloadDocument: " + Path.Combine(Path.GetTempPath(), templateName));

			// Contact 1 of the service stand-in's data file is John Smith.
			WS_Contact merged = (WS_Contact)QuasaRaManager.GetItemForMerge("Contact", 1);
			Console.WriteLine("GetItemForMerge: " + merged.FIRST_NAME + " " + merged.LAST_NAME);
			Word.ApplicationClass word = new Word.ApplicationClass();
			WordManager manager = new WordManager(word);
			manager.OpenDoc(templateName);
			Merge(manager, "FIRST_NAME", merged.FIRST_NAME);
			Merge(manager, "LAST_NAME", merged.LAST_NAME);
			Console.WriteLine("Merged letter:");
			Console.WriteLine(word.ActiveDocument.Content.Text.Replace("\r", Environment.NewLine).TrimEnd());
			return 0;
		}

		private static void Merge(WordManager manager, string field, string value)
		{
			string text = WordManager.LeftDelim + field + WordManager.RightDelim;
			bool found = manager.FindInActiveDocument(text);
			Console.WriteLine("FindInActiveDocument(" + text + "): " + found);
			if (found)
			{
				manager.ReplaceAndRestoreSelection(text, value);
			}
		}
	}
}
