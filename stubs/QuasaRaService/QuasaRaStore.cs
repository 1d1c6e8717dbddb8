// Stand-in for the QuasaRa CRM server's database: the data of QuasaRaData.xml, read at start-up (the
// system constants on each request), and the mails, tasks, contacts and toolbar commands inserted
// while the service runs (kept in memory).
namespace QuasaRaService
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Text;
	using System.Xml.Linq;
	using System.Xml.Serialization;
	using QuasaRa.Addins.Common.SCWebService;

	/// <summary>
	/// An account, contact, project, opportunity or order.
	/// </summary>
	public class QuasaRaItem
	{
		public int Type;
		public int Id;
		public string Name;
		public int OwnerId;
		public bool Active;
		public string Email;
		public int AccountId;
		public int LineItemCount;
		public WS_Contact Contact;
	}

	/// <summary>
	/// A user and the password hash he logs in with.
	/// </summary>
	public class QuasaRaUser
	{
		public string Email;
		public string Password;
		public WS_User User;
	}

	/// <summary>
	/// A mail recorded with InsertMail and the items it is linked to.
	/// </summary>
	public class QuasaRaMail
	{
		public int Id;
		public WS_Mail Mail;
		public List<int[]> Items = new List<int[]>();
	}

	public class QuasaRaStore
	{
		// Item types as the add-ins' item lists number them
		public const int ACCOUNT = 2;
		public const int CONTACT = 3;
		public const int OPPORTUNITY = 4;
		public const int ORDER = 5;
		public const int PROJECT = 6;

		public string ServiceKey;
		public int OrganizationId;
		public string OrganizationName;
		private readonly string dataFile;
		public List<QuasaRaUser> Users = new List<QuasaRaUser>();
		public List<QuasaRaItem> Items = new List<QuasaRaItem>();
		public Dictionary<string, List<KeyValuePair<int, string>>> Lists = new Dictionary<string, List<KeyValuePair<int, string>>>();
		public List<XElement> Documents = new List<XElement>();
		public List<QuasaRaMail> Mails = new List<QuasaRaMail>();
		public List<WS_Task> Tasks = new List<WS_Task>();
		public List<string[]> Commands = new List<string[]>();

		public QuasaRaStore(string dataFile)
		{
			this.dataFile = dataFile;
			XElement root = XDocument.Load(dataFile).Root;
			ServiceKey = (string)root.Attribute("ServiceKey");
			XElement org = root.Element("Organization");
			OrganizationId = (int)org.Attribute("Id");
			OrganizationName = (string)org.Attribute("Name");
			foreach (XElement e in root.Element("Users").Elements())
			{
				QuasaRaUser user = new QuasaRaUser();
				user.Email = (string)e.Attribute("Email");
				user.Password = (string)e.Attribute("Password");
				user.User = new WS_User();
				user.User.Id = (int)e.Attribute("Id");
				user.User.OrganizationId = OrganizationId;
				user.User.FirstName = (string)e.Attribute("FirstName");
				user.User.LastName = (string)e.Attribute("LastName");
				user.User.OrganizationName = OrganizationName;
				Users.Add(user);
			}
			ReadItems(root.Element("Accounts"), ACCOUNT);
			ReadItems(root.Element("Projects"), PROJECT);
			ReadItems(root.Element("Opportunities"), OPPORTUNITY);
			ReadItems(root.Element("Orders"), ORDER);
			XmlSerializer contactSerializer = new XmlSerializer(typeof(WS_Contact), new XmlRootAttribute("Contact"));
			foreach (XElement e in root.Element("Contacts").Elements())
			{
				AddContact((int)e.Attribute("Id"), (WS_Contact)contactSerializer.Deserialize(e.CreateReader()));
			}
			foreach (XElement list in root.Element("Lists").Elements())
			{
				Lists[(string)list.Attribute("Name")] = list.Elements()
					.Select(e => new KeyValuePair<int, string>((int)e.Attribute("Id"), (string)e.Attribute("Name"))).ToList();
			}
			Documents.AddRange(root.Element("Documents").Elements());
		}

		/// <summary>
		/// The system constants, read from the data file on each call (as a server reads its settings
		/// table).
		/// </summary>
		public Dictionary<string, string> ReadConstants()
		{
			Dictionary<string, string> constants = new Dictionary<string, string>();
			foreach (XElement e in XDocument.Load(dataFile).Root.Element("Constants").Elements())
			{
				constants[(string)e.Attribute("Name")] = (string)e.Attribute("Value");
			}
			return constants;
		}

		private void ReadItems(XElement parent, int type)
		{
			foreach (XElement e in parent.Elements())
			{
				QuasaRaItem item = new QuasaRaItem();
				item.Type = type;
				item.Id = (int)e.Attribute("Id");
				item.Name = (string)e.Attribute("Name");
				item.OwnerId = (int)e.Attribute("Owner");
				item.Active = (int)e.Attribute("Active") == 1;
				item.Email = (string)e.Attribute("Email") ?? "";
				item.AccountId = (int?)e.Attribute("Account") ?? 0;
				item.LineItemCount = e.Elements("LineItem").Count();
				Items.Add(item);
			}
		}

		/// <summary>
		/// Adds a contact under the given id, or under a new one when <paramref name="id"/> is 0; returns the id.
		/// </summary>
		public int AddContact(int id, WS_Contact contact)
		{
			lock (this)
			{
				if (id == 0)
				{
					id = Items.Where(i => i.Type == CONTACT).Select(i => i.Id).DefaultIfEmpty(0).Max() + 1;
				}
				contact.WORK_EMAIL = contact.WORK_EMAIL ?? "";
				QuasaRaItem item = new QuasaRaItem();
				item.Type = CONTACT;
				item.Id = id;
				item.Name = (contact.FIRST_NAME + " " + contact.LAST_NAME).Trim();
				item.OwnerId = contact.OWNER_ID;
				item.Active = contact.IS_ACTIVE == 1;
				item.Email = contact.WORK_EMAIL;
				item.AccountId = contact.ACCOUNT_ID;
				item.Contact = contact;
				Items.Add(item);
				return id;
			}
		}

		public QuasaRaUser FindUser(int id)
		{
			return Users.FirstOrDefault(u => u.User.Id == id);
		}

		public QuasaRaItem FindItem(int type, int id)
		{
			lock (this)
			{
				return Items.FirstOrDefault(i => i.Type == type && i.Id == id);
			}
		}

		/// <summary>
		/// The items of a type (0: all types) whose name (or e-mail address) holds the search text, any case.
		/// </summary>
		public List<QuasaRaItem> Search(int type, int userId, bool onlyMine, bool onlyActive, string searchText, bool byEmail)
		{
			searchText = searchText ?? "";
			lock (this)
			{
				return Items.Where(i => (type == 0 || i.Type == type)
					&& (!onlyMine || i.OwnerId == userId)
					&& (!onlyActive || i.Active)
					&& (byEmail ? i.Email : i.Name).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
			}
		}

		public string AccountName(int accountId)
		{
			QuasaRaItem account = FindItem(ACCOUNT, accountId);
			return account == null ? "" : account.Name;
		}

		/// <summary>
		/// The id of the list item of that name, or 0.
		/// </summary>
		public int ListItemId(string list, string name)
		{
			List<KeyValuePair<int, string>> items;
			if (!Lists.TryGetValue(list, out items))
			{
				return 0;
			}
			return items.Where(i => i.Value == name).Select(i => i.Key).FirstOrDefault();
		}

		public int AddMail(WS_Mail mail, List<int[]> items)
		{
			lock (this)
			{
				QuasaRaMail stored = new QuasaRaMail();
				stored.Id = Mails.Count + 1;
				stored.Mail = mail;
				stored.Items = items;
				Mails.Add(stored);
				return stored.Id;
			}
		}

		public int AddTask(WS_Task task)
		{
			lock (this)
			{
				Tasks.Add(task);
				return Tasks.Count;
			}
		}

		public void AddCommand(int userId, string productName, string productVersion, string commandName, int officeAppVersion)
		{
			lock (this)
			{
				Commands.Add(new string[] { userId.ToString(), productName, productVersion, commandName, officeAppVersion.ToString() });
			}
		}

		/// <summary>
		/// The document zipped, one entry named by its FileName holding its text.
		/// </summary>
		public byte[] ZipDocument(XElement document)
		{
			MemoryStream stream = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
			{
				using (Stream entry = zip.CreateEntry((string)document.Attribute("FileName")).Open())
				{
					byte[] text = Encoding.UTF8.GetBytes(document.Value);
					entry.Write(text, 0, text.Length);
				}
			}
			return stream.ToArray();
		}
	}
}
