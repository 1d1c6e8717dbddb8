// Stand-in Outlook: the mailbox, read from a data file (OutlookHost.xml): its folders, their views
// and their mail items, and the explorer's selection. A folder answers the MAPIFolder interface,
// as the add-in checks through its IUnknown when it builds the folder's full path.
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
	/// <summary>
	/// Outlook's folder interface. Only its identity matters to the add-in; the members are the
	/// ones it reads by name.
	/// </summary>
	[ComVisible(true)]
	[Guid("00063006-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface MAPIFolder
	{
		string Name { get; }
		object Parent { get; }
		int DefaultItemType { get; }
	}

	/// <summary>
	/// A mail folder. A folder without a view (the mailbox itself, which Outlook shows as a page,
	/// not as a list) has no current view in the explorer.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Folder : MAPIFolder
	{
		private ArrayList folders = new ArrayList();
		private ArrayList items = new ArrayList();

		public Folder(object parent, string name, string view)
		{
			Parent = parent;
			Name = name;
			View = view == null ? null : new View(view);
		}

		public string Name { get; private set; }
		public View View { get; private set; }

		/// <summary>
		/// The folder above, or for the mailbox the NameSpace.
		/// </summary>
		public object Parent { get; private set; }

		/// <summary>
		/// olMailItem (0): these are mail folders.
		/// </summary>
		public int DefaultItemType
		{
			get { return 0; }
		}

		public ArrayList Folders
		{
			get { return folders; }
		}

		public ArrayList Items
		{
			get { return items; }
		}
	}

	/// <summary>
	/// The view a folder is shown in.
	/// </summary>
	public class View
	{
		public View(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	/// <summary>
	/// The items selected in an explorer when it was asked.
	/// </summary>
	public class Selection : Outlook.Selection
	{
		private ArrayList items;

		public Selection(ICollection items)
		{
			this.items = new ArrayList(items);
		}

		public int Count
		{
			get { return items.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	/// <summary>
	/// The mailbox: its folder tree, the user it belongs to and how mails are edited.
	/// </summary>
	public class MailStore
	{
		private Hashtable editorTypes = new Hashtable();

		public Folder Root { get; private set; }
		public string UserName { get; private set; }
		public string UserAddress { get; private set; }

		/// <summary>
		/// The editor a mail opens in unless the mail says otherwise (Outlook's "edit e-mail
		/// with Word" option).
		/// </summary>
		public OlEditorType EditorType { get; private set; }

		/// <summary>
		/// Reads a mailbox file:
		/// &lt;Mailbox Name User Address EditorType&gt; holding &lt;Folder Name View&gt;
		/// elements, which hold folders and &lt;Mail SenderName SenderEmailAddress To Cc
		/// SentOn Subject EditorType&gt;body&lt;/Mail&gt; items.
		/// </summary>
		public static MailStore Load(string file, object nameSpace)
		{
			XmlDocument document = new XmlDocument();
			document.Load(file);
			XmlElement mailbox = document.DocumentElement;
			MailStore store = new MailStore();
			store.UserName = mailbox.GetAttribute("User");
			store.UserAddress = mailbox.GetAttribute("Address");
			store.EditorType = mailbox.HasAttribute("EditorType") ? (OlEditorType)Enum.Parse(typeof(OlEditorType), mailbox.GetAttribute("EditorType")) : OlEditorType.olEditorHTML;
			store.Root = store.ReadFolder(mailbox, nameSpace);
			return store;
		}

		private Folder ReadFolder(XmlElement element, object parent)
		{
			Folder folder = new Folder(parent, element.GetAttribute("Name"), element.HasAttribute("View") ? element.GetAttribute("View") : null);
			foreach (XmlElement child in element.SelectNodes("Folder"))
				folder.Folders.Add(ReadFolder(child, folder));
			foreach (XmlElement mail in element.SelectNodes("Mail"))
				folder.Items.Add(ReadMail(mail));
			return folder;
		}

		private MailItemClass ReadMail(XmlElement element)
		{
			MailItemClass mail = new MailItemClass();
			mail.SenderName = element.GetAttribute("SenderName");
			mail.SenderEmailAddress = element.GetAttribute("SenderEmailAddress");
			mail.SentOn = DateTime.Parse(element.GetAttribute("SentOn"), CultureInfo.InvariantCulture);
			mail.Subject = element.GetAttribute("Subject");
			mail.Body = element.InnerText.Trim();
			AddRecipients(mail, element.GetAttribute("To"), OlMailRecipientType.olTo);
			AddRecipients(mail, element.GetAttribute("Cc"), OlMailRecipientType.olCC);
			mail.Recipients.ResolveAll();
			if (element.HasAttribute("EditorType"))
				editorTypes[mail] = Enum.Parse(typeof(OlEditorType), element.GetAttribute("EditorType"));
			return mail;
		}

		private static void AddRecipients(MailItemClass mail, string names, OlMailRecipientType type)
		{
			foreach (string name in names.Split(';'))
				if (name.Trim().Length > 0)
					mail.Recipients.Add(name.Trim()).Type = (int)type;
		}

		/// <summary>
		/// The editor an inspector uses for the mail.
		/// </summary>
		public OlEditorType EditorTypeOf(object item)
		{
			object type = editorTypes[item];
			return type != null ? (OlEditorType)type : EditorType;
		}

		/// <summary>
		/// A folder by its path below the mailbox, e.g. "Inbox" or "Inbox\Projects".
		/// </summary>
		public Folder GetFolder(string path)
		{
			Folder folder = Root;
			foreach (string name in path.Split('\\'))
			{
				Folder found = null;
				foreach (Folder child in folder.Folders)
					if (String.Equals(child.Name, name, StringComparison.OrdinalIgnoreCase))
						found = child;
				if (found == null)
					return null;
				folder = found;
			}
			return folder;
		}

		/// <summary>
		/// The folder that holds an item, or null for an item that was never saved.
		/// </summary>
		public Folder FolderOf(object item)
		{
			return FolderOf(Root, item);
		}

		private static Folder FolderOf(Folder folder, object item)
		{
			if (folder.Items.Contains(item))
				return folder;
			foreach (Folder child in folder.Folders)
			{
				Folder found = FolderOf(child, item);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Moves an item into a folder (from the one it is in, if any).
		/// </summary>
		public void Move(object item, Folder folder)
		{
			Folder from = FolderOf(item);
			if (from != null)
				from.Items.Remove(item);
			folder.Items.Add(item);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raised when an item has moved, so that the windows can show it.
		/// </summary>
		public event EventHandler Changed;
	}
}
