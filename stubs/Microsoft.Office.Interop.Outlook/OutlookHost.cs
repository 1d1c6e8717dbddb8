// Stand-in Outlook (stubs/OutlookHost): what the host adds to the interop stand-in's items. The
// add-in library reads a mail's Class and GetInspector by name; the host files an item it saved or
// sent and raises ItemSend before sending through the events below; the inspector window removes
// recipients the user deletes.
using System;
using System.ComponentModel;

namespace Microsoft.Office.Interop.Outlook
{
	public partial class MailItemClass
	{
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

		partial void OnSaved()
		{
			if (AfterWrite != null)
				AfterWrite(this, EventArgs.Empty);
		}

		partial void OnSending(ref bool cancel)
		{
			if (BeforeSend != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				BeforeSend(this, e);
				cancel = e.Cancel;
			}
		}

		partial void OnSent()
		{
			if (AfterSend != null)
				AfterSend(this, EventArgs.Empty);
		}
	}

	public partial class RecipientsClass
	{
		/// <summary>
		/// Removes the recipient at a 1-based index.
		/// </summary>
		public void Remove(int Index)
		{
			list.RemoveAt(Index - 1);
		}
	}
}
