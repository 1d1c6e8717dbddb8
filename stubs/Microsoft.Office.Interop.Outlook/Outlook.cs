// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook), which no registry
// serves: the interfaces and enums that QuasaRa.Addins.Common and OutSmart use, with the values of
// the real enums. The *Class types (OutlookItems.cs) are the plain items that hold an item's values.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlEditorType
	{
		olEditorText = 1,
		olEditorHTML = 2,
		olEditorRTF = 3,
		olEditorWord = 4,
	}

	public enum OlMailRecipientType
	{
		olOriginator = 0,
		olTo = 1,
		olCC = 2,
		olBCC = 3,
	}

	public enum OlSensitivity
	{
		olNormal = 0,
		olPersonal = 1,
		olPrivate = 2,
		olConfidential = 3,
	}

	public enum OlTaskStatus
	{
		olTaskNotStarted = 0,
		olTaskInProgress = 1,
		olTaskComplete = 2,
		olTaskWaiting = 3,
		olTaskDeferred = 4,
	}

	public enum OlImportance
	{
		olImportanceLow = 0,
		olImportanceNormal = 1,
		olImportanceHigh = 2,
	}

	public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

	public interface _Application
	{
		string Version { get; }
		Inspectors Inspectors { get; }
		Explorer ActiveExplorer();
		Inspector ActiveInspector();
	}

	public interface Application : _Application
	{
	}

	public interface Explorer
	{
		object CurrentView { get; }
		Selection Selection { get; }
	}

	public interface Selection : IEnumerable
	{
		int Count { get; }
	}

	public interface Inspector
	{
		OlEditorType EditorType { get; }
		object CurrentItem { get; }
	}

	public interface Inspectors
	{
		event InspectorsEvents_NewInspectorEventHandler NewInspector;
	}

	public interface MailItem
	{
		string Subject { get; set; }
		string Body { get; set; }
		string SenderName { get; }
		string SenderEmailAddress { get; }
		DateTime SentOn { get; }
		Recipients Recipients { get; }
		void Save();
		void Send();
	}

	public interface Recipients : IEnumerable
	{
		int Count { get; }
		Recipient Item(object Index);
		Recipient Add(string Name);
		bool ResolveAll();
	}

	public interface Recipient
	{
		string Name { get; }
		string Address { get; }
		int Type { get; set; }
		bool Resolved { get; }
		bool Resolve();
	}

	public interface TaskItem
	{
		string EntryID { get; }
		string Subject { get; set; }
		string Body { get; set; }
		DateTime DueDate { get; set; }
		OlTaskStatus Status { get; set; }
		OlImportance Importance { get; set; }
		int PercentComplete { get; set; }
		OlSensitivity Sensitivity { get; set; }
	}

	public interface ContactItem
	{
		string EntryID { get; }
		string FirstName { get; set; }
		string MiddleName { get; set; }
		string LastName { get; set; }
		string Suffix { get; set; }
		string JobTitle { get; set; }
		string Department { get; set; }
		string NickName { get; set; }
		string AssistantName { get; set; }
		string AssistantTelephoneNumber { get; set; }
		string Body { get; set; }
		string BusinessAddressStreet { get; set; }
		string BusinessAddressCity { get; set; }
		string BusinessAddressState { get; set; }
		string BusinessAddressPostalCode { get; set; }
		string BusinessAddressCountry { get; set; }
		string BusinessTelephoneNumber { get; set; }
		string BusinessFaxNumber { get; set; }
		string Email1Address { get; set; }
		string HomeAddressStreet { get; set; }
		string HomeAddressCity { get; set; }
		string HomeAddressState { get; set; }
		string HomeAddressPostalCode { get; set; }
		string HomeAddressCountry { get; set; }
		string HomeTelephoneNumber { get; set; }
		string HomeFaxNumber { get; set; }
		string Email2Address { get; set; }
		string MobileTelephoneNumber { get; set; }
		string OtherTelephoneNumber { get; set; }
		string IMAddress { get; set; }
		string Spouse { get; set; }
		DateTime Anniversary { get; set; }
		DateTime Birthday { get; set; }
		OlSensitivity Sensitivity { get; set; }
	}
}
