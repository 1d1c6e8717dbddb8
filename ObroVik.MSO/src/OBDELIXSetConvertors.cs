namespace ObroVik.MSO {
/* Flags-set TypeConverters: a value shows as the names its drop-down editor ticks */
internal abstract class OBDELIXSetConvertor : System.ComponentModel.TypeConverter	{
	private long[] flags;
	private string[] names;
	private string emptyText;

	/// <summary>
	/// flags[i] is shown as names[i]; the names follow the order of the matching editor's list.
	/// emptyText stands for a value with none of the flags set.
	/// </summary>
	protected OBDELIXSetConvertor(long[] flags, string[] names, string emptyText)	{
		this.flags = flags;
		this.names = names;
		this.emptyText = emptyText;
	}

	public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType) {
		return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
	}

	// Builds the text shown in the property grid, e.g. "Excel, Outlook". Bits the list does not
	// name are not shown, as the editor drops them too.
	public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType) {
		if (destinationType == typeof(string) && value is System.Enum)	{
			long v = System.Convert.ToInt64(value);
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			for (int i = 0; i < flags.Length; i++)	{
				if ((v & flags[i]) == flags[i])	{
					if (text.Length > 0) text.Append(", ");
					text.Append(names[i]);
				}
			}
			return (text.Length > 0)? text.ToString() : emptyText;
		}
		return base.ConvertTo(context, culture, value, destinationType);
	}
}

/* OfficeHostApp TypeConverter */
internal class OBDELIXHostAppSetConvertor : OBDELIXSetConvertor	{
	public OBDELIXHostAppSetConvertor() : base(
		new long[] {(long)OBDELIXOfficeHostApp.ohaExcel, (long)OBDELIXOfficeHostApp.ohaWord, (long)OBDELIXOfficeHostApp.ohaOutlook, (long)OBDELIXOfficeHostApp.ohaPowerPoint, (long)OBDELIXOfficeHostApp.ohaAccess, (long)OBDELIXOfficeHostApp.ohaProject, (long)OBDELIXOfficeHostApp.ohaFrontPage, (long)OBDELIXOfficeHostApp.ohaMapPoint, (long)OBDELIXOfficeHostApp.ohaVisio, (long)OBDELIXOfficeHostApp.ohaPublisher},
		new string[] {"Excel", "Word", "Outlook", "PowerPoint", "Access", "Project", "FrontPage", "MapPoint", "Visio", "Publisher"},
		"None")	{
	}
}

/* OfficeLoadBehavior TypeConverter */
internal class OBDELIXLoadBehaviorConvertor : OBDELIXSetConvertor	{
	public OBDELIXLoadBehaviorConvertor() : base(
		new long[] {(long)OBDELIXLoadBehavior.lbConnected, (long)OBDELIXLoadBehavior.lbLoadAtStartup, (long)OBDELIXLoadBehavior.lbLoadOnDemand, (long)OBDELIXLoadBehavior.lbConnectFirstTime},
		new string[] {"Connected", "LoadAtStartup", "LoadOnDemand", "ConnectFirstTime"},
		"Disconnected")	{
	}
}

/* OlExplorerItemTypes TypeConverter */
internal class OBDELIXOlExplorerItemTypesConvertor : OBDELIXSetConvertor	{
	public OBDELIXOlExplorerItemTypesConvertor() : base(
		new long[] {(long)OBDELIXOlExplorerItemTypes.olMailItem, (long)OBDELIXOlExplorerItemTypes.olAppointmentItem, (long)OBDELIXOlExplorerItemTypes.olContactItem, (long)OBDELIXOlExplorerItemTypes.olTaskItem, (long)OBDELIXOlExplorerItemTypes.olJournalItem, (long)OBDELIXOlExplorerItemTypes.olNoteItem, (long)OBDELIXOlExplorerItemTypes.olPostItem, (long)OBDELIXOlExplorerItemTypes.olDistributionListItem},
		new string[] {"Mail", "Appointment", "Contact", "Task", "Journal", "Note", "Post", "DistributionList"},
		"Unknown")	{
	}
}

/* OlInspectorItemTypes TypeConverter */
internal class OBDELIXOlInspectorItemTypesConvertor : OBDELIXSetConvertor	{
	public OBDELIXOlInspectorItemTypesConvertor() : base(
		new long[] {(long)OBDELIXOlInspectorItemTypes.olRecipient, (long)OBDELIXOlInspectorItemTypes.olAppointment, (long)OBDELIXOlInspectorItemTypes.olMeetingRequest, (long)OBDELIXOlInspectorItemTypes.olMeetingCancellation, (long)OBDELIXOlInspectorItemTypes.olMeetingResponseNegative, (long)OBDELIXOlInspectorItemTypes.olMeetingResponsePositive, (long)OBDELIXOlInspectorItemTypes.olMeetingResponseTentative, (long)OBDELIXOlInspectorItemTypes.olContact, (long)OBDELIXOlInspectorItemTypes.olJournal, (long)OBDELIXOlInspectorItemTypes.olMail, (long)OBDELIXOlInspectorItemTypes.olPost, (long)OBDELIXOlInspectorItemTypes.olTask, (long)OBDELIXOlInspectorItemTypes.olTaskRequest, (long)OBDELIXOlInspectorItemTypes.olTaskRequestUpdate, (long)OBDELIXOlInspectorItemTypes.olTaskRequestAccept, (long)OBDELIXOlInspectorItemTypes.olTaskRequestDecline, (long)OBDELIXOlInspectorItemTypes.olDistributionList},
		new string[] {"Recipient", "Appointment", "MeetingRequest", "MeetingCancellation", "MeetingResponseNegative", "MeetingResponsePositive", "MeetingResponseTentative", "Contact", "Journal", "Mail", "Post", "Task", "TaskRequest", "TaskRequestUpdate", "TaskRequestAccept", "TaskRequestDecline", "DistributionList"},
		"Unknown")	{
	}
}
}
