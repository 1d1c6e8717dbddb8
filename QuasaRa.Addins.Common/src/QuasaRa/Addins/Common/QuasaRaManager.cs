/*
 * Wraps one shared SOAP proxy in static calls that connect the Outlook add-in to the remote
 * service. The static constructor points the proxy at the configured URL. Login then stores the
 * signed-in user in wsUser, and most later calls send that user as the caller's identity, so a
 * login has to succeed first. Outlook task and contact items are copied field by field into
 * service records. Task status and priority names are turned into server ids through lookup tables
 * that are fetched once and then cached. Some methods show errors in a message box and return
 * null, while others let exceptions reach the caller.
 */
namespace QuasaRa.Addins.Common
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Web;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Windows.Forms;
	using Microsoft.Office;
	using Microsoft.Office.Interop.Outlook;
	using QuasaRa.Addins.Common.SCWebService;
	using Exception = System.Exception;

	public class QuasaRaManager 
	{
		private const string TASK_PRIORITY_HIGH = "High";
		private const string TASK_PRIORITY_MEDIUM = "Medium";
		private const string TASK_PRIORITY_LOW = "Low";
		private const string TASK_STATUS_COMPLETED = "Completed";
		private const string TASK_STATUS_DEFERRED = "Deferred";
		private const string TASK_STATUS_IN_PROGRESS = "In Progress";
		private const string TASK_STATUS_NOT_STARTED = "Not Started";
		private const string TASK_STATUS_WAITING = "Waiting on someone else";

		/// <summary>
		/// Single proxy shared by every method; it is created once in the static constructor and
		/// never replaced.
		/// </summary>
		private static SCWebService.SCWebService ws = null; 
		/// <summary>
		/// Set only by Login(username, password), which also overwrites it with null when the
		/// credentials are rejected, so a failed login drops any earlier user.
		/// </summary>
		private static WS_User wsUser = null;
		/// <summary>
		/// Filled lazily on first use and never cleared in this class, so the lists first fetched
		/// are kept for the life of the process.
		/// </summary>
		private static DataSet taskPriorityDataSet = null;
		private static Hashtable taskPriorityTable = null;
		private static DataSet taskStatusDataSet = null;
		private static Hashtable taskStatusTable = null;

		/// <summary>
		/// Runs once before the first use of any member, so the web service URL is read from Config
		/// only once.
		/// </summary>
		static QuasaRaManager()
		{
			ws = new SCWebService.SCWebService();
			Config config = new Config();
			ws.Url = config.WsUrl;
		}

		public static void SendEmail()
		{
			ws.SendEmail("YOUR_SERVICE_KEY");
		}

		/// <summary>
		/// Joins first and last name with a space; any exception, including a null wsUser before
		/// login, yields "Error!" instead.
		/// </summary>
		public static string User
		{
			get
			{
				try
				{
					return wsUser.FirstName + " " + wsUser.LastName;
				}
				catch
				{
					return "Error!";
				}
			}
		}

		public static WS_User CurrentUser
		{
			get
			{
				return wsUser;
			}
		}

		public static string Organization
		{
			get
			{
				try
				{
					return wsUser.OrganizationName;
				}
				catch
				{
					return "Error!";
				}
			}
		}

		public static string Server
		{
			get
			{
				try
				{
					return ws.Url;
				}
				catch
				{
					return "Error!";
				}
			}
		}

		/// <summary>
		/// Asks the server for two constants, productName + "_MIN_VERSION" and productName +
		/// "_NEXT_VERSION", and parses them and the given version as Int32. It never returns false:
		/// it either returns true or throws. Example: with min 3 and next 5, "4" returns true and
		/// "6" throws VersionMismatchException. A non-numeric value throws FormatException, which
		/// is not caught here.
		/// </summary>
		public static bool IsValidVersion(string productName, string version)
		{
			try
			{
				string[] constants = ws.GetSystemConstants(new string[] { productName + "_MIN_VERSION",
					productName + "_NEXT_VERSION" });
				int iVersion = Int32.Parse(version);
				int iMinVersion = Int32.Parse(constants[0]);
				int iNextVersion = Int32.Parse(constants[1]);
				constants = null;

				// Both bounds are inclusive, so a version equal to either constant passes.
				if((iMinVersion <= iVersion) && (iVersion <= iNextVersion))
				{
					return true;
				}
				else
				{
					throw new VersionMismatchException("A newer version of this product is available. Please download it at www.product-updates.example.");
				}
			}
			catch(SoapException ex)
			{
				throw ex;
			}
		}

		public static void LogToolbarCommand(string productName, string productVersion, string commandName, int officeAppVersion)
		{
			try
			{

				// CurrentUser is null until Login has succeeded.
				ws.LogToolbarCommand(CurrentUser, productName, productVersion, commandName, officeAppVersion);
			}
			catch(SoapException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Reads the saved email and encrypted password from Config and decrypts the password with
		/// EncDec. If either is unusable, it shows an empty login dialog. Otherwise it tries a
		/// silent login and, if that fails, shows the dialog pre-filled with the saved values. It
		/// returns true after a silent success or when the dialog closes with OK. Any exception is
		/// shown in a message box and gives false.
		/// </summary>
		public static bool Login()
		{
			bool returnVal = false;
			XtraFormLogin frmLogin = null;
			try
			{
				Config config = new Config();
				string userName = config.EmailAddress;
				string passWord = EncDec.Decrypt(config.Password, "YOUR_CONFIG_KEY");

				config = null;

				// An empty email or a password shorter than 6 characters skips the silent attempt
				// and goes straight to the dialog.
				if (userName.Length == 0 || passWord.Length < 6)
				{
					frmLogin = new XtraFormLogin();
					returnVal = (frmLogin.ShowDialog() == DialogResult.OK);
					frmLogin.Dispose();
				}
				else if (!TryLogin(userName, passWord))
				{
					frmLogin = new XtraFormLogin(userName, passWord);
					returnVal = (frmLogin.ShowDialog() == DialogResult.OK);
					frmLogin.Dispose();
				}
				else
				{
					returnVal = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return returnVal;
		}

		/// <summary>
		/// Turns the bad-credentials QuasaRaException into false. Other exceptions, such as
		/// SoapException, still reach Login()'s catch and its message box.
		/// </summary>
		private static bool TryLogin(string userName, string passWord)
		{
			try
			{
				return Login(userName, passWord);
			}
			catch(QuasaRaException)
			{
				return false;
			}
		}

		/// <summary>
		/// This method makes a call to the web service 
		/// which checks the given email address
		/// against passwords in the database.
		/// </summary>
		public static bool Login(string username, string password)
		{
			bool returnVal = false;
			try
			{
				// The password is sent as the hex MD5 string from Utilities.MD5Encrypt, not as
				// plain text.
				wsUser = ws.GetUserWithCredentials(username, Utilities.MD5Encrypt(password));
				
				// A null user means rejected credentials. That case always throws, so the method
				// returns only true, and callers see failure as a QuasaRaException.
				if (wsUser != null)
				{
					returnVal = true;
				}
				else
				{
					returnVal = false;
					throw new QuasaRaException("Unable to connect to QuasaRa: Incorrect email address or password.");
				}
			}
			catch(SoapException ex)
			{
				throw ex;
			}
			return returnVal;
		}

		/// <summary>
		/// Any error is shown to the user and null is returned, so callers must handle a null
		/// DataSet.
		/// </summary>
		public static DataSet FindGlobalItems(string searchText, bool showOnlyMine, bool showOnlyActive)
		{
			DataSet ds = null;
			try
			{
				ds = ws.GetGlobalItems(wsUser,
										showOnlyMine,
										showOnlyActive,
										searchText,
										0, 0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return ds;
		}

		public static DataSet FindGlobalItemsByEmailAddress(string searchText, bool showOnlyMine, bool showOnlyActive)
		{
			DataSet ds = null;
			try
			{
				ds = ws.GetGlobalEmailAddresses(wsUser,
											     showOnlyMine,
											     showOnlyActive,
												 searchText,
												 0, 0);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return ds;
		}

		/// <summary>
		/// itemType must exactly match one of five case-sensitive names; any other value returns
		/// null. Unlike the global searches there is no try/catch here, so service errors reach the
		/// caller.
		/// </summary>
		public static DataSet FindItems(string itemType, string searchText, bool showOnlyMine, bool showOnlyActive)
		{
			DataSet ds = null;

			if (itemType == "Account")
			{
					ds = ws.GetAccounts(wsUser,
										showOnlyMine,
										showOnlyActive,
										searchText,
										0, 0);
			}
			else if (itemType == "Contact")
			{
				ds = ws.GetContacts(wsUser,
									showOnlyMine,
									showOnlyActive,
									searchText,
									0, 0);
			}
			else if (itemType == "Project")
			{
				ds = ws.GetProjects(wsUser,
									showOnlyMine,
									showOnlyActive,
									searchText,
									0, 0,
									"", "");
			}
			else if (itemType == "Opportunity")
			{
				ds = ws.GetOpportunities(wsUser,
									showOnlyMine,
									showOnlyActive,
									false,
									searchText,
									0, 0,
									"", "");
			}
			else if (itemType == "Order")
			{
				ds = ws.GetOrders(wsUser,
									showOnlyMine,
									showOnlyActive,
									searchText,
									0, 0,
									"", "");
			}
			return ds;
		}

		/// <summary>
		/// Each call makes one round trip to the service; nothing is cached.
		/// </summary>
		private static int EmailTypeToId(string typeName)
		{
			return ws.GetEmailTypeId(wsUser, typeName);
		}

		/// <summary>
		/// Records an Outlook mail on the server with the current user as owner, sender, entering
		/// and modifying user. The "Recorded" email type id is looked up on the server. Recipient
		/// and attachment lists are sent empty, and dsItems goes to InsertMail along with the
		/// record. Errors are shown in a message box, not thrown.
		/// </summary>
		public static void AttachEmail(DataSet dsItems, MailItem olMail, int sendMode, string subject, string body)
		{
			try
			{
				WS_Mail email = new WS_Mail();
				email.ORGANIZATION_ID = wsUser.OrganizationId;
				email.OWNER_ID = wsUser.Id;
				email.RELATED_ENTITY_TYPE_ID = 0;
				email.RELATED_ENTITY_ID = 0;
				email.RECIPIENT_ENTITY_TYPE_ID = 0;
				email.SUBJECT = subject;
				email.BODY = body;
				email.SENT_FROM = olMail.SenderName + " <" + OutlookManager.GetSenderEmailAddress(olMail) + ">";
				email.EMAIL_TYPE_ID = EmailTypeToId("Recorded");
				email.TEMPLATE_ID = 0;
				email.SENT_BY_USER_ID = wsUser.Id;
				email.ENTERED_BY_USER_ID = wsUser.Id;
				email.MODIFIED_BY_USER_ID = wsUser.Id;

				// A message being composed has no SentOn yet, so the current time is used;
				// otherwise the sent time of the mail is used. Both are converted to a UTC string.
				if (sendMode == OutlookManager.NEW_MESSAGE)
				{
					email.SENT_DATE = GetUtcDateString(System.DateTime.Now);
				}
				else
				{
					email.SENT_DATE = GetUtcDateString(olMail.SentOn);
				}
				email.TO_RECIPIENTS_XML_STRING = "";
				email.CC_RECIPIENTS_XML_STRING = "";
				email.BCC_RECIPIENTS_XML_STRING = "";
				email.EMAIL_ATTACHMENTS_XML_STRING = "";
				ws.InsertMail(wsUser, email, dsItems);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// No error handling: conversion or service failures reach the caller.
		/// </summary>
		public static void InsertTask(TaskItem task)
		{
			WS_Task ws_task = (WS_Task)OutlookToQuasaRa(task);
			ws.InsertTask(wsUser, ws_task);
		}

		/// <summary>
		/// Returns object and callers cast it back; overload resolution picks this version or the
		/// ContactItem one.
		/// </summary>
		private static object OutlookToQuasaRa(TaskItem taskItem)
		{
			WS_User user = CurrentUser;
			WS_Task tTask = new WS_Task();
			tTask.OwnerId = user.Id;
			tTask.OrganizationId = user.OrganizationId;
			tTask.RelatedContactId = 0;
			tTask.RelatedEntityTypeId = 0;
			tTask.RelatedEntityId = 0;
			tTask.EnteredById = user.Id;
			tTask.ModifiedById = user.Id;
			tTask.Assignees = "";
			tTask.OutlookId = taskItem.EntryID;
			tTask.Subject = taskItem.Subject;
			// The Outlook due date goes through OutlookManager.GetOutlookDate first and is then
			// converted to a UTC string.
			tTask.DueDate = GetUtcDateString(OutlookManager.GetOutlookDate(taskItem.DueDate));
			tTask.StatusId = GetQuasaRaTaskStatusId(taskItem.Status);
			tTask.PriorityId = GetQuasaRaTaskPriorityId(taskItem.Importance);
			tTask.PercentComplete = taskItem.PercentComplete;
			if (taskItem.Sensitivity == Microsoft.Office.Interop.Outlook.OlSensitivity.olPrivate)
			{
				tTask.Private = 1;
			}
			else
			{
				tTask.Private = 0;
			}
			tTask.LabelId = 0;
			tTask.Comments = taskItem.Body;
			return tTask;
		}

		/// <summary>
		/// Maps the Outlook status to one of the name constants, looks up its id string in
		/// TaskStatusTable, and parses it. Example: olTaskInProgress looks up "In Progress"; if the
		/// table holds "3" under that name, the result is 3. A name missing from the table gives
		/// null, and Int32.Parse(null) throws ArgumentNullException. An unmatched enum value gives
		/// 0.
		/// </summary>
		private static int GetQuasaRaTaskStatusId(OlTaskStatus taskStatus)
		{
			int returnVal = 0;
			switch(taskStatus)
			{
				case OlTaskStatus.olTaskComplete:
					returnVal = Int32.Parse((string)TaskStatusTable[TASK_STATUS_COMPLETED]);
					break;
				case OlTaskStatus.olTaskDeferred:
					returnVal = Int32.Parse((string)TaskStatusTable[TASK_STATUS_DEFERRED]);
					break;
				case OlTaskStatus.olTaskInProgress:
					returnVal = Int32.Parse((string)TaskStatusTable[TASK_STATUS_IN_PROGRESS]);
					break;
				case OlTaskStatus.olTaskNotStarted:
					returnVal = Int32.Parse((string)TaskStatusTable[TASK_STATUS_NOT_STARTED]);
					break;
				case OlTaskStatus.olTaskWaiting:
					returnVal = Int32.Parse((string)TaskStatusTable[TASK_STATUS_WAITING]);
					break;
				default:
					returnVal = 0;
					break;
			}
			return returnVal;
		}

		/// <summary>
		/// Outlook's Normal importance maps to the server's "Medium" entry; other values follow the
		/// same lookup-and-parse rule as the status mapping.
		/// </summary>
		private static int GetQuasaRaTaskPriorityId(OlImportance taskPriority)
		{
			int returnVal = 0;
			switch(taskPriority)
			{
				case OlImportance.olImportanceHigh:
					returnVal = Int32.Parse((string)TaskPriorityTable[TASK_PRIORITY_HIGH]);
					break;
				case OlImportance.olImportanceNormal:
					returnVal = Int32.Parse((string)TaskPriorityTable[TASK_PRIORITY_MEDIUM]);
					break;
				case OlImportance.olImportanceLow:
					returnVal = Int32.Parse((string)TaskPriorityTable[TASK_PRIORITY_LOW]);
					break;
				default:
					returnVal = 0;
					break;
			}
			return returnVal;
		}

		private static DataSet TaskPriorityDataSet
		{
			get
			{
				if(taskPriorityDataSet == null)
				{
					// Sends wsUser, so the first task conversion has to happen after login.
					taskPriorityDataSet = ws.GetListItems(wsUser, "Task Priority");
				}
				return taskPriorityDataSet;
			}
		}

		/// <summary>
		/// Builds a name-to-id map from the NAME and ITEM_ID columns of the "Items" table, keeping
		/// both as strings. Hashtable.Add throws ArgumentException if two rows share a name.
		/// </summary>
		private static Hashtable TaskPriorityTable
		{
			get
			{
				if(taskPriorityTable == null)
				{
					taskPriorityTable = new Hashtable();
					foreach (DataRow row in TaskPriorityDataSet.Tables["Items"].Rows)
					{
						taskPriorityTable.Add(row["NAME"].ToString(), row["ITEM_ID"].ToString());
					}
				}
				return taskPriorityTable;
			}
		}

		private static DataSet TaskStatusDataSet
		{
			get
			{
				if(taskStatusDataSet == null)
				{
					// The same lazy fetch as the priority list, but for the "Task Status" list.
					taskStatusDataSet = ws.GetListItems(wsUser, "Task Status");
				}
				return taskStatusDataSet;
			}
		}

		private static Hashtable TaskStatusTable
		{
			get
			{
				if(taskStatusTable == null)
				{
					taskStatusTable = new Hashtable();
					// The same NAME to ITEM_ID mapping as the priority table, with the same
					// duplicate-name rule.
					foreach (DataRow row in TaskStatusDataSet.Tables["Items"].Rows)
					{
						taskStatusTable.Add(row["NAME"].ToString(), row["ITEM_ID"].ToString());
					}
				}
				return taskStatusTable;
			}
		}

		/// <summary>
		/// No error handling: conversion or service failures reach the caller.
		/// </summary>
		public static void InsertContact(ContactItem contact)
		{
			WS_Contact ws_contact = (WS_Contact)OutlookToQuasaRa(contact);
			ws.InsertContact(wsUser, ws_contact);
		}

		/// <summary>
		/// Business address, phone and fax become the primary fields; Email1 becomes the work email
		/// and Email2 the home email. New contacts are always active, and they are private only
		/// when the Outlook sensitivity is olPrivate.
		/// </summary>
		private static object OutlookToQuasaRa(ContactItem contact)
		{
			WS_User user = CurrentUser;
			WS_Contact tContact = new WS_Contact();
			tContact.OWNER_ID = user.Id;
			tContact.ORGANIZATION_ID = user.OrganizationId;
			tContact.ENTERED_BY_USER_ID = user.Id;
			tContact.MODIFIED_BY_USER_ID = user.Id;
			tContact.ACCOUNT_ID = 0;
			tContact.HONORIFIC_ID = 0;
			tContact.FIRST_NAME = contact.FirstName;
			tContact.MIDDLE_NAME = contact.MiddleName;
			tContact.LAST_NAME = contact.LastName;
			tContact.SUFFIX_NAME = contact.Suffix;
			tContact.JOB_TITLE = contact.JobTitle;
			tContact.DEPARTMENT = contact.Department;
			tContact.CONTACT_TYPE_ID = 0;
			tContact.LEAD_SOURCE_ID = 0;
			tContact.SHORT_NAME = contact.NickName;
			tContact.INFLUENCE_ID = 0;
			tContact.PERCEPTION_ID = 0;
			tContact.IS_ACTIVE = 1;
			if (contact.Sensitivity == Microsoft.Office.Interop.Outlook.OlSensitivity.olPrivate)
			{
				tContact.IS_PRIVATE = 1;
			}
			else
			{
				tContact.IS_PRIVATE = 0;
			}
			tContact.IS_KEY_CONTACT = 0;
			tContact.IS_EMAIL_OPT_OUT = 0;
			tContact.ASSISTANT_NAME = contact.AssistantName;
			tContact.ASSISTANT_PHONE = contact.AssistantTelephoneNumber;
			tContact.ASSISTANT_FAX = "";
			tContact.ASSISTANT_EMAIL_ADDRESS = "";
			tContact.ASSISTANT_IM_ADDRESS = "";
			tContact.DESCRIPTION = contact.Body;
			tContact.PRIMARY_ADDRESS = contact.BusinessAddressStreet;
			tContact.PRIMARY_CITY = contact.BusinessAddressCity;
			tContact.PRIMARY_STATE = contact.BusinessAddressState;
			tContact.PRIMARY_POSTAL_CODE = contact.BusinessAddressPostalCode;
			tContact.PRIMARY_COUNTRY = contact.BusinessAddressCountry;
			tContact.PRIMARY_PHONE_NUMBER = contact.BusinessTelephoneNumber;
			tContact.PRIMARY_FAX_NUMBER = contact.BusinessFaxNumber;
			tContact.WORK_EMAIL = contact.Email1Address;
			tContact.HOME_ADDRESS = contact.HomeAddressStreet;
			tContact.HOME_CITY = contact.HomeAddressCity;
			tContact.HOME_STATE = contact.HomeAddressState;
			tContact.HOME_POSTAL_CODE = contact.HomeAddressPostalCode;
			tContact.HOME_COUNTRY = contact.HomeAddressCountry;
			tContact.HOME_PHONE_NUMBER = contact.HomeTelephoneNumber;
			tContact.HOME_FAX_NUMBER = contact.HomeFaxNumber;
			tContact.HOME_EMAIL = contact.Email2Address;
			tContact.MOBILE_PHONE = contact.MobileTelephoneNumber;
			tContact.OTHER_PHONE = contact.OtherTelephoneNumber;
			tContact.IM_ADDRESS = contact.IMAddress;
			tContact.SPOUSE_NAME = contact.Spouse;
			// These dates are formatted with "G" in the current culture and, unlike task due
			// dates, are not converted to UTC.
			tContact.ANNIVERSARY_DATE = contact.Anniversary.ToString("G");
			tContact.BIRTH_DATE = contact.Birthday.ToString("G");
			tContact.OUTLOOK_CONTACT_ID = contact.EntryID;
			return tContact;
		}

		public static WS_Contact GetContactById(int id)
		{
			// Uses the service's merge lookup for the contact record.
			return ws.GetContactForMerge(wsUser, id);
		}

		public static WS_Contact GetContactByOutlookId(string outlookId)
		{
			return ws.GetContactByOutlookId(wsUser, outlookId);
		}

		public static DataSet GetMailMergeTemplates()
		{
			string documentCategory = "Mail Merge Template";
			DataSet ds = null;
			try
			{
				ds = ws.GetDocumentList(wsUser, documentCategory);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return ds;
		}
		
		/// <summary>
		/// Creates an empty temp file and has Utilities stream the zipped document into it;
		/// Utilities calls back into GetZippedDocument. The file is then unzipped to the temp
		/// folder, and the template file name reported by the service is returned. Any failure
		/// comes out as the same generic exception message.
		/// </summary>
		public static string DownloadDocument(int documentId)
		{
			string answer = "";
			try
			{
				// get the zip file name
				string strLocalFile = System.IO.Path.GetTempFileName();

				// stream the zipped document from the web service
				string strTemplateFileName;
				Utilities.StreamZippedDocumentFromServerToTempFile(wsUser, documentId, strLocalFile, out strTemplateFileName);

				// unzip document to temp folder
				ZipUnzipUtilityClass.UnzipToTemp(strLocalFile);
				answer = strTemplateFileName;
			}
			catch
			{
				throw new Exception("Unable to retrieve document from server.");
			}

			return answer;
		}

		public static Byte[] GetZippedDocument(int documentId, out int len, out string templateFileName)
		{
			Byte[] answer = null;
			len = 0;
			templateFileName = "";
			try
			{
				// len is the number of valid bytes in the array; the caller writes exactly that
				// many.
				answer = (Byte[])ws.GetZippedTemplate(wsUser, documentId, out len, out templateFileName);
			}
			catch
			{
				throw new Exception("Unable to retrieve document from server.");
			}

			return answer;
		}

		/// <summary>
		/// Returns the service's merge record as object, so callers must cast it by itemType.
		/// "User" ignores itemId, and "Organization" uses the current user's organization id.
		/// Unknown types, and errors (which are shown in a message box), return null.
		/// </summary>
		public static object GetItemForMerge(string itemType, int itemId)
		{
			object returnVal = null;
			try
			{
				if (itemType == "Account")
				{
					returnVal = ws.GetAccountForMerge(wsUser, itemId);
				}
				else if (itemType == "Contact")
				{
					returnVal = ws.GetContactForMerge(wsUser, itemId);
				}
				else if (itemType == "Project")
				{
					returnVal = ws.GetProjectForMerge(wsUser, itemId);
				}
				else if (itemType == "Opportunity")
				{
					returnVal = ws.GetOpportunityForMerge(wsUser, itemId);
				}
				else if (itemType == "Order")
				{
					returnVal = ws.GetOrderForMerge(wsUser, itemId);
				}
				else if (itemType == "User")
				{
					returnVal = ws.GetUserForMerge(wsUser);
				}
				else if (itemType == "Organization")
				{
					returnVal = ws.GetOrganizationForMerge(wsUser, wsUser.OrganizationId);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return returnVal;
		}

		public static WS_Opp_Line_Item[] GetOpportunityLineItems(WS_Opportunity opp)
		{
			// Line items are fetched by the opportunity's id, so opp must not be null.
			return ws.GetMultipleOpportunityLineItemsForMerge(wsUser, opp.Opportunity_Id);
		}

		public static WS_Order_Line_Item[] GetOrderLineItems(WS_Order ord)
		{
			return ws.GetMultipleOrderLineItemsForMerge(wsUser, ord.ORDER_ID);
		}

		/// <summary>
		/// Fixed mapping: Account 1, Contact 2, Project 3, Opportunity 4, Order 5; any other name
		/// gives 0.
		/// </summary>
		private static int RelatedEntityTypeToId(string itemType)
		{
			switch(itemType)
			{
				case "Account":
					return 1;
				case "Contact":
					return 2;
				case "Project":
					return 3;
				case "Opportunity":
					return 4;
				case "Order":
					return 5;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Treats the input as local time and converts it with the current time zone. The result is
		/// formatted with "G" in the current culture. Example: in a UTC+2 zone, 14:00 local becomes
		/// 12:00.
		/// </summary>
		public static string GetUtcDateString(System.DateTime dateTime)
		{
			TimeZone localZone = TimeZone.CurrentTimeZone;
			System.DateTime universalDateTime = localZone.ToUniversalTime(dateTime);
			return universalDateTime.ToString("G");
		}
	}
}
