// Stand-in for the QuasaRa web service (SCWebService.asmx): the web methods that the QuasaRa add-ins
// call, document/literal wrapped in the QuasaRa namespace, matching the client proxy SCWebService
// (parameter names, SOAP actions, result elements), served by SoapCore from the QuasaRaStore data.
namespace QuasaRaService
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.ServiceModel;
	using System.Xml.Linq;
	using System.Xml.Serialization;
	using QuasaRa.Addins.Common.SCWebService;

	[ServiceContract(Name = "SCWebServiceSoap", Namespace = QuasaRaWebService.NS)]
	public class QuasaRaWebService
	{
		public const string NS = "http://www.QuasaRa.net/WebServices";

		private readonly QuasaRaStore store;

		public QuasaRaWebService(QuasaRaStore store)
		{
			this.store = store;
		}

		/// <summary>
		/// Sends the server's e-mail; only a caller with the service key may ask.
		/// </summary>
		[OperationContract(Action = NS + "/SendEmail")]
		public void SendEmail(string password)
		{
			if (password != store.ServiceKey)
			{
				throw new FaultException("Invalid service key.");
			}
			Console.WriteLine("SendEmail: {0} recorded mail(s) on the server.", store.Mails.Count);
		}

		/// <summary>
		/// The user whose e-mail address and MD5 password hash match, or null.
		/// </summary>
		[OperationContract(Action = NS + "/GetUserWithCredentials")]
		[return: XmlElement("GetUserWithCredentialsResult")]
		public WS_User GetUserWithCredentials(string emailAddress, string password)
		{
			QuasaRaUser user = store.Users.FirstOrDefault(u => String.Equals(u.Email, emailAddress, StringComparison.OrdinalIgnoreCase)
				&& String.Equals(u.Password, password, StringComparison.OrdinalIgnoreCase));
			return user == null ? null : user.User;
		}

		/// <summary>
		/// What the user did through the add-ins: recorded mails and their items, inserted tasks, toolbar commands.
		/// </summary>
		[OperationContract(Action = NS + "/GetUserHistory")]
		[return: XmlElement("GetUserHistoryResult")]
		public DataSet GetUserHistory(WS_User user)
		{
			int userId = Caller(user);
			DataSet ds = NewDataSet("Mails", "MAIL_ID", "SUBJECT", "BODY", "SENT_FROM", "SENT_DATE", "EMAIL_TYPE_ID");
			DataTable links = NewTable(ds, "MailItems", "MAIL_ID", "ITEM_TYPE", "ITEM_ID");
			DataTable tasks = NewTable(ds, "Tasks", "TASK_ID", "SUBJECT", "STATUS_ID", "PRIORITY_ID", "DUE_DATE", "OUTLOOK_ENTRYID");
			DataTable commands = NewTable(ds, "Commands", "PRODUCT_NAME", "PRODUCT_VERSION", "COMMAND_NAME", "OFFICE_APP_VERSION");
			lock (store)
			{
				foreach (QuasaRaMail mail in store.Mails.Where(m => m.Mail.OWNER_ID == userId))
				{
					ds.Tables[0].Rows.Add(mail.Id, mail.Mail.SUBJECT, mail.Mail.BODY, mail.Mail.SENT_FROM, mail.Mail.SENT_DATE, mail.Mail.EMAIL_TYPE_ID);
					foreach (int[] item in mail.Items)
					{
						links.Rows.Add(mail.Id, item[0], item[1]);
					}
				}
				for (int i = 0; i < store.Tasks.Count; i++)
				{
					WS_Task task = store.Tasks[i];
					if (task.OwnerId == userId)
					{
						tasks.Rows.Add(i + 1, task.Subject, task.StatusId, task.PriorityId, task.DueDate, task.OutlookId);
					}
				}
				foreach (string[] command in store.Commands.Where(c => c[0] == userId.ToString()))
				{
					commands.Rows.Add(command[1], command[2], command[3], command[4]);
				}
			}
			return ds;
		}

		[OperationContract(Action = NS + "/GetGlobalItems")]
		[return: XmlElement("GetGlobalItemsResult")]
		public DataSet GetGlobalItems(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow)
		{
			DataSet ds = NewDataSet("Items", "ITEM_TYPE", "ITEM_ID", "NAME");
			foreach (QuasaRaItem item in store.Search(0, Caller(user), showMine, showActive, searchText, false))
			{
				ds.Tables[0].Rows.Add(item.Type, item.Id, item.Name);
			}
			return ds;
		}

		[OperationContract(Action = NS + "/GetGlobalEmailAddresses")]
		[return: XmlElement("GetGlobalEmailAddressesResult")]
		public DataSet GetGlobalEmailAddresses(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow)
		{
			DataSet ds = NewDataSet("Items", "ITEM_TYPE", "ITEM_ID", "NAME", "EMAIL_ADDRESS");
			foreach (QuasaRaItem item in store.Search(0, Caller(user), showMine, showActive, searchText, true).Where(i => i.Email.Length > 0))
			{
				ds.Tables[0].Rows.Add(item.Type, item.Id, item.Name, item.Email);
			}
			return ds;
		}

		[OperationContract(Action = NS + "/GetAccounts")]
		[return: XmlElement("GetAccountsResult")]
		public DataSet GetAccounts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow)
		{
			DataSet ds = NewDataSet("Accounts", "ACCOUNT_ID", "NAME");
			foreach (QuasaRaItem item in store.Search(QuasaRaStore.ACCOUNT, Caller(user), showMine, showActive, searchText, false))
			{
				ds.Tables[0].Rows.Add(item.Id, item.Name);
			}
			return ds;
		}

		[OperationContract(Action = NS + "/InsertContact")]
		[return: XmlElement("InsertContactResult")]
		public int InsertContact(WS_User user, WS_Contact contact)
		{
			Caller(user);
			return store.AddContact(0, contact);
		}

		[OperationContract(Action = NS + "/GetContacts")]
		[return: XmlElement("GetContactsResult")]
		public DataSet GetContacts(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow)
		{
			DataSet ds = NewDataSet("Contacts", "CONTACT_ID", "NAME", "JOB_TITLE", "ACCOUNT_NAME");
			foreach (QuasaRaItem item in store.Search(QuasaRaStore.CONTACT, Caller(user), showMine, showActive, searchText, false))
			{
				ds.Tables[0].Rows.Add(item.Id, item.Name, item.Contact.JOB_TITLE, store.AccountName(item.AccountId));
			}
			return ds;
		}

		[OperationContract(Action = NS + "/GetContactByOutlookId")]
		[return: XmlElement("GetContactByOutlookIdResult")]
		public WS_Contact GetContactByOutlookId(WS_User user, string outlookId)
		{
			Caller(user);
			return store.Search(QuasaRaStore.CONTACT, 0, false, false, "", false)
				.Where(i => i.Contact.OUTLOOK_CONTACT_ID == outlookId).Select(i => i.Contact).FirstOrDefault();
		}

		[OperationContract(Action = NS + "/GetProjects")]
		[return: XmlElement("GetProjectsResult")]
		public DataSet GetProjects(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate)
		{
			return ItemsWithAccount(QuasaRaStore.PROJECT, "Projects", "PROJECT_ID", user, showMine, showActive, searchText);
		}

		[OperationContract(Action = NS + "/GetOrders")]
		[return: XmlElement("GetOrdersResult")]
		public DataSet GetOrders(WS_User user, bool showMine, bool showActive, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate)
		{
			return ItemsWithAccount(QuasaRaStore.ORDER, "Orders", "ORDER_ID", user, showMine, showActive, searchText);
		}

		[OperationContract(Action = NS + "/GetOpportunities")]
		[return: XmlElement("GetOpportunitiesResult")]
		public DataSet GetOpportunities(WS_User user, bool showMine, bool showActive, bool omitZeroChecked, string searchText, int enteredWindow, int touchedWindow, string startDate, string endDate)
		{
			return ItemsWithAccount(QuasaRaStore.OPPORTUNITY, "Opportunities", "OPPORTUNITY_ID", user, showMine, showActive, searchText);
		}

		[OperationContract(Action = NS + "/InsertTask")]
		[return: XmlElement("InsertTaskResult")]
		public int InsertTask(WS_User user, WS_Task task)
		{
			Caller(user);
			return store.AddTask(task);
		}

		/// <summary>
		/// Records the mail and links it to each item (ITEM_TYPE, ITEM_ID) of the rows of <paramref name="dsItems"/>.
		/// </summary>
		/// <remarks>The XmlElement name keeps SoapCore from looking for the DataSet under its type's root name.</remarks>
		[OperationContract(Action = NS + "/InsertMail")]
		[return: XmlElement("InsertMailResult")]
		public int InsertMail(WS_User user, WS_Mail mail, [XmlElement("dsItems")] DataSet dsItems)
		{
			Caller(user);
			List<int[]> items = new List<int[]>();
			if (dsItems != null)
			{
				foreach (DataTable table in dsItems.Tables)
				{
					if (table.Columns.Contains("ITEM_TYPE") && table.Columns.Contains("ITEM_ID"))
					{
						foreach (DataRow row in table.Rows)
						{
							items.Add(new int[] { Convert.ToInt32(row["ITEM_TYPE"]), Convert.ToInt32(row["ITEM_ID"]) });
						}
					}
				}
			}
			return store.AddMail(mail, items);
		}

		[OperationContract(Action = NS + "/GetEmailTypeId")]
		[return: XmlElement("GetEmailTypeIdResult")]
		public int GetEmailTypeId(WS_User user, string typeName)
		{
			Caller(user);
			return store.ListItemId("Email Type", typeName);
		}

		/// <summary>
		/// The items of a list, as table Items with ITEM_ID and NAME.
		/// </summary>
		[OperationContract(Action = NS + "/GetListItems")]
		[return: XmlElement("GetListItemsResult")]
		public DataSet GetListItems(WS_User user, string whichList)
		{
			Caller(user);
			DataSet ds = NewDataSet("Items", "ITEM_ID", "NAME");
			List<KeyValuePair<int, string>> items;
			if (store.Lists.TryGetValue(whichList, out items))
			{
				foreach (KeyValuePair<int, string> item in items)
				{
					ds.Tables[0].Rows.Add(item.Key, item.Value);
				}
			}
			return ds;
		}

		/// <summary>
		/// The document zipped, the length to write and the file name of its one entry.
		/// </summary>
		[OperationContract(Action = NS + "/GetZippedTemplate")]
		[return: XmlElement("GetZippedTemplateResult", DataType = "base64Binary")]
		public byte[] GetZippedTemplate(WS_User user, int docId, out int len, out string templateFileName)
		{
			Caller(user);
			XElement document = store.Documents.FirstOrDefault(d => (int)d.Attribute("Id") == docId);
			if (document == null)
			{
				throw new FaultException("No document " + docId + ".");
			}
			byte[] zip = store.ZipDocument(document);
			len = zip.Length;
			templateFileName = (string)document.Attribute("FileName");
			return zip;
		}

		/// <summary>
		/// The values of the named system constants, in the order asked.
		/// </summary>
		[OperationContract(Action = NS + "/GetSystemConstants")]
		[return: XmlElement("GetSystemConstantsResult")]
		public string[] GetSystemConstants(string[] arrConstants)
		{
			Dictionary<string, string> constants = store.ReadConstants();
			return arrConstants.Select(c => constants.TryGetValue(c, out string value) ? value : "").ToArray();
		}

		[OperationContract(Action = NS + "/GetDocumentList")]
		[return: XmlElement("GetDocumentListResult")]
		public DataSet GetDocumentList(WS_User user, string documentType)
		{
			Caller(user);
			DataSet ds = NewDataSet("Documents", "DOCUMENT_ID", "NAME", "FILE_NAME");
			foreach (XElement document in store.Documents.Where(d => (string)d.Attribute("Type") == documentType))
			{
				ds.Tables[0].Rows.Add((int)document.Attribute("Id"), (string)document.Attribute("Name"), (string)document.Attribute("FileName"));
			}
			return ds;
		}

		[OperationContract(Action = NS + "/LogToolbarCommand")]
		public void LogToolbarCommand(WS_User user, string productName, string productVersion, string commandName, int officeAppVersion)
		{
			store.AddCommand(Caller(user), productName, productVersion, commandName, officeAppVersion);
		}

		[OperationContract(Action = NS + "/GetOrganizationForMerge")]
		[return: XmlElement("GetOrganizationForMergeResult")]
		public WS_Organization GetOrganizationForMerge(WS_User user, int orgID)
		{
			Caller(user);
			return orgID == store.OrganizationId ? new WS_Organization() : null;
		}

		[OperationContract(Action = NS + "/GetUserForMerge")]
		[return: XmlElement("GetUserForMergeResult")]
		public WS_User_Merge GetUserForMerge(WS_User user)
		{
			Caller(user);
			return new WS_User_Merge();
		}

		[OperationContract(Action = NS + "/GetAccountForMerge")]
		[return: XmlElement("GetAccountForMergeResult")]
		public WS_Account GetAccountForMerge(WS_User user, int accountID)
		{
			return Found(user, QuasaRaStore.ACCOUNT, accountID) == null ? null : new WS_Account();
		}

		[OperationContract(Action = NS + "/GetContactForMerge")]
		[return: XmlElement("GetContactForMergeResult")]
		public WS_Contact GetContactForMerge(WS_User user, int contactID)
		{
			QuasaRaItem item = Found(user, QuasaRaStore.CONTACT, contactID);
			return item == null ? null : item.Contact;
		}

		[OperationContract(Action = NS + "/GetProjectForMerge")]
		[return: XmlElement("GetProjectForMergeResult")]
		public WS_Project GetProjectForMerge(WS_User user, int projectId)
		{
			return Found(user, QuasaRaStore.PROJECT, projectId) == null ? null : new WS_Project();
		}

		[OperationContract(Action = NS + "/GetOpportunityForMerge")]
		[return: XmlElement("GetOpportunityForMergeResult")]
		public WS_Opportunity GetOpportunityForMerge(WS_User user, int opportunityId)
		{
			if (Found(user, QuasaRaStore.OPPORTUNITY, opportunityId) == null)
			{
				return null;
			}
			WS_Opportunity opportunity = new WS_Opportunity();
			opportunity.Opportunity_Id = opportunityId;
			return opportunity;
		}

		[OperationContract(Action = NS + "/GetMultipleOpportunityLineItemsForMerge")]
		[return: XmlElement("GetMultipleOpportunityLineItemsForMergeResult")]
		public WS_Opp_Line_Item[] GetMultipleOpportunityLineItemsForMerge(WS_User user, int opportunityId)
		{
			QuasaRaItem item = Found(user, QuasaRaStore.OPPORTUNITY, opportunityId);
			return Enumerable.Range(0, item == null ? 0 : item.LineItemCount).Select(i => new WS_Opp_Line_Item()).ToArray();
		}

		[OperationContract(Action = NS + "/GetMultipleOrderLineItemsForMerge")]
		[return: XmlElement("GetMultipleOrderLineItemsForMergeResult")]
		public WS_Order_Line_Item[] GetMultipleOrderLineItemsForMerge(WS_User user, int orderId)
		{
			QuasaRaItem item = Found(user, QuasaRaStore.ORDER, orderId);
			return Enumerable.Range(0, item == null ? 0 : item.LineItemCount).Select(i => new WS_Order_Line_Item()).ToArray();
		}

		[OperationContract(Action = NS + "/GetOrderForMerge")]
		[return: XmlElement("GetOrderForMergeResult")]
		public WS_Order GetOrderForMerge(WS_User user, int orderId)
		{
			if (Found(user, QuasaRaStore.ORDER, orderId) == null)
			{
				return null;
			}
			WS_Order order = new WS_Order();
			order.ORDER_ID = orderId;
			return order;
		}

		/// <summary>
		/// The caller's user id; a fault when the user is not one of the server's.
		/// </summary>
		private int Caller(WS_User user)
		{
			if (user == null || store.FindUser(user.Id) == null)
			{
				throw new FaultException("Not logged in.");
			}
			return user.Id;
		}

		private QuasaRaItem Found(WS_User user, int type, int id)
		{
			Caller(user);
			return store.FindItem(type, id);
		}

		private DataSet ItemsWithAccount(int type, string table, string idColumn, WS_User user, bool showMine, bool showActive, string searchText)
		{
			DataSet ds = NewDataSet(table, idColumn, "NAME", "ACCOUNT_NAME");
			foreach (QuasaRaItem item in store.Search(type, Caller(user), showMine, showActive, searchText, false))
			{
				ds.Tables[0].Rows.Add(item.Id, item.Name, store.AccountName(item.AccountId));
			}
			return ds;
		}

		private static DataSet NewDataSet(string table, params string[] columns)
		{
			DataSet ds = new DataSet();
			NewTable(ds, table, columns);
			return ds;
		}

		/// <summary>
		/// Adds a table to the data set: columns ending in _ID or _TYPE hold ints, the others strings.
		/// </summary>
		private static DataTable NewTable(DataSet ds, string table, params string[] columns)
		{
			DataTable dt = ds.Tables.Add(table);
			foreach (string column in columns)
			{
				dt.Columns.Add(column, column.EndsWith("_ID") || column.EndsWith("_TYPE") ? typeof(int) : typeof(string));
			}
			return dt;
		}
	}
}
