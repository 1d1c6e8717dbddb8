namespace QuasaRa.Addins.Common
{
	using System;
	using Microsoft.Office.Interop.Outlook;
	using Outlook = Microsoft.Office.Interop.Outlook;

	/// <summary>
	/// Outlook helpers of the QuasaRa add-ins. Like WordManager, it keeps the host application in a
	/// static field, which the add-in sets when Outlook loads it.
	/// </summary>
	public class OutlookManager
	{
		// How an e-mail reaches QuasaRa: a new message being sent now, or one already in a folder
		public const int NEW_MESSAGE = 1;
		public const int EXISTING_MESSAGE = 2;

		// Outlook's date for "None"
		private static readonly DateTime NO_DATE = new DateTime(4501, 1, 1);

		public static Outlook.Application Application;

		public static int GetVersion()
		{
			try
			{
				string ver = Application.Version;
				ver = ver.Substring(0,ver.IndexOf("."));
				return int.Parse(ver);
			}
			catch
			{
				return 0;
			}
		}

		public static string GetSenderEmailAddress(MailItem mailItem)
		{
			return mailItem.SenderEmailAddress;
		}

		/// <summary>
		/// Maps Outlook's "None" date (1 January 4501) to DateTime.MinValue.
		/// </summary>
		public static DateTime GetOutlookDate(DateTime outlookDate)
		{
			if (outlookDate >= NO_DATE)
			{
				return DateTime.MinValue;
			}
			return outlookDate;
		}
	}
}
