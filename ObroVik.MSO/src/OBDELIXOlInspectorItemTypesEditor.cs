/*
 * Lets a property grid edit an OBDELIXOlInspectorItemTypes flag value through a drop-down of
 * seventeen check boxes. The constructor fills and sizes one CheckedListBox that the editor reuses
 * on every edit. EditValue unboxes the current value, sets each box by index from the matching
 * flag, and shows the list through the editor service. When that call returns, it rebuilds the
 * value from olUnknown plus the flag of each checked box, using the same index-to-flag pairing in
 * both blocks. Errors are caught and shown in a message box, leaving the value as it came in.
 * GetEditStyle offers the drop-down only when a context with an instance is given.
 */
namespace ObroVik.MSO {
/* Add-in Express OlInspectorItemTypes UITypeEditor */
internal class OBDELIXOlInspectorItemTypesEditor : System.Drawing.Design.UITypeEditor	{
	/// <summary>
	/// Reassigned from the provider on each EditValue call. A null result skips the whole edit, and
	/// the value comes back unchanged.
	/// </summary>
	private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	/// <summary>
	/// One list is shared by all edits made with this editor instance, so its check states from the
	/// last call remain until the next call overwrites them.
	/// </summary>
	private System.Windows.Forms.CheckedListBox listBox = null;
	
	/// <summary>
	/// Seventeen items whose positions 0 to 16 are the indices used in EditValue; the order here,
	/// not the names, decides which OBDELIXOlInspectorItemTypes flag each box sets.
	/// </summary>
	public OBDELIXOlInspectorItemTypesEditor()	{
		listBox = new System.Windows.Forms.CheckedListBox();
		listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		listBox.BeginUpdate();
		listBox.Items.Add("Recipient");
		listBox.Items.Add("Appointment");
		listBox.Items.Add("MeetingRequest");
		listBox.Items.Add("MeetingCancellation");
		listBox.Items.Add("MeetingResponseNegative");
		listBox.Items.Add("MeetingResponsePositive");
		listBox.Items.Add("MeetingResponseTentative");
		listBox.Items.Add("Contact");
		listBox.Items.Add("Journal");
		listBox.Items.Add("Mail");
		listBox.Items.Add("Post");
		listBox.Items.Add("Task");
		listBox.Items.Add("TaskRequest");
		listBox.Items.Add("TaskRequestUpdate");
		listBox.Items.Add("TaskRequestAccept");
		listBox.Items.Add("TaskRequestDecline");
		listBox.Items.Add("DistributionList");
		listBox.EndUpdate();
		// Fixed pixel sizes set after filling; they do not follow the number of items, so adding
		// entries leaves the size as it is.
		listBox.Height = 290;
		listBox.Width = 170;
	}
	
	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)	{
		// All three must be present before any UI is shown; otherwise the input is returned
		// unchanged.
		if (context != null && context.Instance != null && provider != null)		{
			try			{
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService) provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)				{
					// Unboxing to the enum throws on null or on any other type. The catch below
					// then reports it, and the original value is returned.
					OBDELIXOlInspectorItemTypes v = (OBDELIXOlInspectorItemTypes) value;
					// A box is checked only when all bits of its flag are set in v. For example,
					// olMail | olTask checks items 9 and 11 and clears the other fifteen.
					listBox.SetItemCheckState(0, ((v & OBDELIXOlInspectorItemTypes.olRecipient) == OBDELIXOlInspectorItemTypes.olRecipient)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(1, ((v & OBDELIXOlInspectorItemTypes.olAppointment) == OBDELIXOlInspectorItemTypes.olAppointment)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(2, ((v & OBDELIXOlInspectorItemTypes.olMeetingRequest) == OBDELIXOlInspectorItemTypes.olMeetingRequest)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(3, ((v & OBDELIXOlInspectorItemTypes.olMeetingCancellation) == OBDELIXOlInspectorItemTypes.olMeetingCancellation)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(4, ((v & OBDELIXOlInspectorItemTypes.olMeetingResponseNegative) == OBDELIXOlInspectorItemTypes.olMeetingResponseNegative)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(5, ((v & OBDELIXOlInspectorItemTypes.olMeetingResponsePositive) == OBDELIXOlInspectorItemTypes.olMeetingResponsePositive)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(6, ((v & OBDELIXOlInspectorItemTypes.olMeetingResponseTentative) == OBDELIXOlInspectorItemTypes.olMeetingResponseTentative)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(7, ((v & OBDELIXOlInspectorItemTypes.olContact) == OBDELIXOlInspectorItemTypes.olContact)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(8, ((v & OBDELIXOlInspectorItemTypes.olJournal) == OBDELIXOlInspectorItemTypes.olJournal)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(9, ((v & OBDELIXOlInspectorItemTypes.olMail) == OBDELIXOlInspectorItemTypes.olMail)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(10, ((v & OBDELIXOlInspectorItemTypes.olPost) == OBDELIXOlInspectorItemTypes.olPost)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(11, ((v & OBDELIXOlInspectorItemTypes.olTask) == OBDELIXOlInspectorItemTypes.olTask)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(12, ((v & OBDELIXOlInspectorItemTypes.olTaskRequest) == OBDELIXOlInspectorItemTypes.olTaskRequest)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(13, ((v & OBDELIXOlInspectorItemTypes.olTaskRequestUpdate) == OBDELIXOlInspectorItemTypes.olTaskRequestUpdate)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(14, ((v & OBDELIXOlInspectorItemTypes.olTaskRequestAccept) == OBDELIXOlInspectorItemTypes.olTaskRequestAccept)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(15, ((v & OBDELIXOlInspectorItemTypes.olTaskRequestDecline) == OBDELIXOlInspectorItemTypes.olTaskRequestDecline)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					// Every one of the seventeen items is set here, so no state from an earlier
					// edit carries into this one.
					listBox.SetItemCheckState(16, ((v & OBDELIXOlInspectorItemTypes.olDistributionList) == OBDELIXOlInspectorItemTypes.olDistributionList)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					// The states below are read only after this call returns, so they reflect what
					// the user ticked in the drop-down.
					edSvc.DropDownControl(listBox);
					// The new value starts from olUnknown, not from the old v, so only olUnknown's
					// bits and the flags of checked boxes survive. Clearing every box gives
					// olUnknown.
					v = OBDELIXOlInspectorItemTypes.olUnknown;
					// These seventeen checks must use the same indices as the SetItemCheckState
					// block above; a swap in one block alone would map a box to the wrong flag.
					if (listBox.GetItemCheckState(0) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olRecipient;
					}
					if (listBox.GetItemCheckState(1) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olAppointment;
					}
					if (listBox.GetItemCheckState(2) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMeetingRequest;
					}
					if (listBox.GetItemCheckState(3) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMeetingCancellation;
					}
					if (listBox.GetItemCheckState(4) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMeetingResponseNegative;
					}
					if (listBox.GetItemCheckState(5) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMeetingResponsePositive;
					}
					if (listBox.GetItemCheckState(6) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMeetingResponseTentative;
					}
					if (listBox.GetItemCheckState(7) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olContact;
					}
					if (listBox.GetItemCheckState(8) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olJournal;
					}
					if (listBox.GetItemCheckState(9) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olMail;
					}
					if (listBox.GetItemCheckState(10) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olPost;
					}
					if (listBox.GetItemCheckState(11) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olTask;
					}
					if (listBox.GetItemCheckState(12) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olTaskRequest;
					}
					if (listBox.GetItemCheckState(13) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olTaskRequestUpdate;
					}
					if (listBox.GetItemCheckState(14) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olTaskRequestAccept;
					}
					if (listBox.GetItemCheckState(15) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olTaskRequestDecline;
					}
					if (listBox.GetItemCheckState(16) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlInspectorItemTypes.olDistributionList;
					}
					// Assigned only after every index has been read, so an exception earlier in
					// the try leaves value as the input.
					value = v;
				}
			}
			catch (System.Exception ex)			{
				// Exceptions are reported to the user, not rethrown, and the method still returns
				// value below.
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		// Returns the rebuilt flags on success, and the untouched input in every other case.
		return value;
		}
	
	// Gets the editing style for the UITypeEditor.
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
		// Without a context and an instance, the base style is used, which for UITypeEditor is
		// None, so no drop-down is offered.
		if (context != null && context.Instance != null) {
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		return base.GetEditStyle(context);
	}
}
}
