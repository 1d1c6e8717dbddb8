// The mail application's item types and item classes as the library uses them, and the inspector interface it reads command bars from.
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The kinds of item Application.CreateItem makes.
	/// </summary>
	[ComVisible(false)]
	public enum OlItemType
	{
		olMailItem = 0,
		olAppointmentItem = 1,
		olContactItem = 2,
		olTaskItem = 3,
		olJournalItem = 4,
		olNoteItem = 5,
		olPostItem = 6,
		olDistributionListItem = 7,
	}

	/// <summary>
	/// The Class numbers of the items an inspector can show, as CheckOlInspectorItemTypes maps
	/// them. A member's name is the registry subkey that keeps the inspector bar positions for
	/// that class, so names must not change.
	/// </summary>
	[ComVisible(false)]
	public enum OutlookNativeObjectClasses
	{
		olRecipient = 4,
		olAppointment = 26,
		olContact = 40,
		olJournal = 42,
		olMail = 43,
		olPost = 45,
		olTask = 48,
		olTaskRequest = 49,
		olTaskRequestUpdate = 50,
		olTaskRequestAccept = 51,
		olTaskRequestDecline = 52,
		olMeetingRequest = 53,
		olMeetingCancellation = 54,
		olMeetingResponseNegative = 55,
		olMeetingResponsePositive = 56,
		olMeetingResponseTentative = 57,
		olDistributionList = 69,
	}

	#region IOlInspector
	/// <summary>
	/// An inspector window. The Guid is Consts.OlInspectorID; CommandBars is the window's command
	/// bars object.
	/// </summary>
	[Guid("00063005-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface IOlInspector
	{
		[DispId(0x2100)]
		object CommandBars { [DispId(0x2100)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
	}
	#endregion IOlInspector
}
