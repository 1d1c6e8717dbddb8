// Stand-in for the Outlook interop assembly: plain Outlook items (mail, recipients, task, contact)
// that hold their values in memory, as the stand-in Outlook host and the tests use them. Dates that
// are not set hold Outlook's "none" date, 1 January 4501. A mail tells when it is saved and sent,
// so that the host can raise ItemSend and file it; the add-in library reads its Class and
// GetInspector by name.
using System;
using System.Collections;
using System.ComponentModel;

namespace Microsoft.Office.Interop.Outlook
{
	public class MailItemClass : MailItem
	{
		private RecipientsClass recipients = new RecipientsClass();

		/// <summary>
		/// Raised before the item is sent; setting Cancel stops the sending.
		/// </summary>
		public event CancelEventHandler BeforeSend;

		/// <summary>
		/// Raised after the item was saved (Outlook's AfterWrite).
		/// </summary>
		public event EventHandler AfterWrite;

		/// <summary>
		/// Raised after the item was sent.
		/// </summary>
		public event EventHandler AfterSend;

		public string Subject { get; set; }
		public string Body { get; set; }
		public string SenderName { get; set; }
		public string SenderEmailAddress { get; set; }
		public DateTime SentOn { get; set; } = new DateTime(4501, 1, 1);
		public bool Sent { get; private set; }

		/// <summary>
		/// olMail (43), the class of a mail item.
		/// </summary>
		public int Class
		{
			get { return 43; }
		}

		/// <summary>
		/// The inspector that shows the item; the host sets it while one is open.
		/// </summary>
		public object GetInspector { get; set; }

		public Recipients Recipients
		{
			get { return recipients; }
		}

		public void Save()
		{
			if (AfterWrite != null)
				AfterWrite(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sends the item: it is marked sent and stamped with the time of sending, unless the
		/// sending is cancelled first (Outlook's ItemSend).
		/// </summary>
		public void Send()
		{
			if (BeforeSend != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				BeforeSend(this, e);
				if (e.Cancel)
					return;
			}
			recipients.ResolveAll();
			SentOn = DateTime.Now;
			Sent = true;
			if (AfterSend != null)
				AfterSend(this, EventArgs.Empty);
		}
	}

	public class RecipientsClass : Recipients
	{
		private ArrayList list = new ArrayList();

		public int Count
		{
			get { return list.Count; }
		}

		/// <summary>
		/// The recipient at a 1-based index, as in Outlook.
		/// </summary>
		public Recipient Item(object Index)
		{
			return (Recipient)list[Convert.ToInt32(Index) - 1];
		}

		/// <summary>
		/// Adds a recipient by name or "Name &lt;address&gt;"; Outlook makes it a To recipient.
		/// </summary>
		public Recipient Add(string Name)
		{
			RecipientClass recipient = new RecipientClass(Name);
			list.Add(recipient);
			return recipient;
		}

		/// <summary>
		/// Resolves every recipient; true when all of them have an address.
		/// </summary>
		public bool ResolveAll()
		{
			bool all = true;
			foreach (Recipient recipient in list)
				all &= recipient.Resolve();
			return all;
		}

		/// <summary>
		/// Removes the recipient at a 1-based index.
		/// </summary>
		public void Remove(int Index)
		{
			list.RemoveAt(Index - 1);
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	public class RecipientClass : Recipient
	{
		public RecipientClass(string name)
		{
			Name = name;
			Type = (int)OlMailRecipientType.olTo;
		}

		public string Name { get; private set; }
		public string Address { get; private set; }
		public int Type { get; set; }
		public bool Resolved { get; private set; }

		/// <summary>
		/// Splits "Name &lt;address&gt;" into display name and address; a bare e-mail address is
		/// its own name and address.
		/// </summary>
		public bool Resolve()
		{
			int open = Name.LastIndexOf('<');
			int close = Name.LastIndexOf('>');
			if (open >= 0 && close > open)
			{
				Address = Name.Substring(open + 1, close - open - 1).Trim();
				Name = Name.Substring(0, open).Trim();
			}
			else if (Name.IndexOf('@') > 0)
			{
				Address = Name.Trim();
			}
			Resolved = !String.IsNullOrEmpty(Address);
			return Resolved;
		}
	}

	public class TaskItemClass : TaskItem
	{
		public string EntryID { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		public DateTime DueDate { get; set; } = new DateTime(4501, 1, 1);
		public OlTaskStatus Status { get; set; }
		public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
		public int PercentComplete { get; set; }
		public OlSensitivity Sensitivity { get; set; }
	}

	public class ContactItemClass : ContactItem
	{
		public string EntryID { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string Suffix { get; set; }
		public string JobTitle { get; set; }
		public string Department { get; set; }
		public string NickName { get; set; }
		public string AssistantName { get; set; }
		public string AssistantTelephoneNumber { get; set; }
		public string Body { get; set; }
		public string BusinessAddressStreet { get; set; }
		public string BusinessAddressCity { get; set; }
		public string BusinessAddressState { get; set; }
		public string BusinessAddressPostalCode { get; set; }
		public string BusinessAddressCountry { get; set; }
		public string BusinessTelephoneNumber { get; set; }
		public string BusinessFaxNumber { get; set; }
		public string Email1Address { get; set; }
		public string HomeAddressStreet { get; set; }
		public string HomeAddressCity { get; set; }
		public string HomeAddressState { get; set; }
		public string HomeAddressPostalCode { get; set; }
		public string HomeAddressCountry { get; set; }
		public string HomeTelephoneNumber { get; set; }
		public string HomeFaxNumber { get; set; }
		public string Email2Address { get; set; }
		public string MobileTelephoneNumber { get; set; }
		public string OtherTelephoneNumber { get; set; }
		public string IMAddress { get; set; }
		public string Spouse { get; set; }
		public DateTime Anniversary { get; set; } = new DateTime(4501, 1, 1);
		public DateTime Birthday { get; set; } = new DateTime(4501, 1, 1);
		public OlSensitivity Sensitivity { get; set; }
	}
}
