/*
 * Lets a property grid edit an OBDELIXOlExplorerItemTypes flag value through a drop-down of eight
 * check boxes. The constructor builds one CheckedListBox that lives as long as the editor. Each
 * EditValue call overwrites its check states from the current value, hands the list to the editor
 * service, and afterwards ORs the flags of the checked boxes into a new value. EditValue does
 * nothing unless a context with an instance and a provider are given, and GetEditStyle offers the
 * drop-down only under the matching context check.
 */
namespace ObroVik.MSO {
/* Add-in Express OlExplorerItemTypes UITypeEditor */
internal class OBDELIXOlExplorerItemTypesEditor : System.Drawing.Design.UITypeEditor	{
	/// <summary>
	/// Fetched from the provider on every EditValue call. If the provider returns none, the value
	/// is returned without showing the list.
	/// </summary>
	private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	private System.Windows.Forms.CheckedListBox listBox = null;
	
	/// <summary>
	/// Item indices 0 to 7 are matched by position to OBDELIXOlExplorerItemTypes flags in EditValue;
	/// keep the list and both index blocks in step.
	/// </summary>
	public OBDELIXOlExplorerItemTypesEditor()	{
		listBox = new System.Windows.Forms.CheckedListBox();
		listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		listBox.BeginUpdate();
		listBox.Items.Add("Mail");
		listBox.Items.Add("Appointment");
		listBox.Items.Add("Contact");
		listBox.Items.Add("Task");
		listBox.Items.Add("Journal");
		listBox.Items.Add("Note");
		listBox.Items.Add("Post");
		listBox.Items.Add("DistributionList");
		listBox.EndUpdate();
		// A fixed height in pixels, set after the items are added; adding more items does not
		// change it.
		listBox.Height = 150;
	}
	
	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)	{
		// Without a context, an instance or a provider, no UI is shown and the incoming value is
		// returned as is.
		if (context != null && context.Instance != null && provider != null)		{
			try			{
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService) provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)				{
					// The boxed value must be an OBDELIXOlExplorerItemTypes; anything else throws into
					// the catch and the value is returned untouched.
					OBDELIXOlExplorerItemTypes v = (OBDELIXOlExplorerItemTypes) value;
					// Each box is checked only if every bit of its flag is present. For example,
					// olMailItem | olTaskItem checks items 0 and 3 and clears the other six. This
					// also overwrites whatever states the shared list kept from the previous call.
					listBox.SetItemCheckState(0, ((v & OBDELIXOlExplorerItemTypes.olMailItem) == OBDELIXOlExplorerItemTypes.olMailItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(1, ((v & OBDELIXOlExplorerItemTypes.olAppointmentItem) == OBDELIXOlExplorerItemTypes.olAppointmentItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(2, ((v & OBDELIXOlExplorerItemTypes.olContactItem) == OBDELIXOlExplorerItemTypes.olContactItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(3, ((v & OBDELIXOlExplorerItemTypes.olTaskItem) == OBDELIXOlExplorerItemTypes.olTaskItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(4, ((v & OBDELIXOlExplorerItemTypes.olJournalItem) == OBDELIXOlExplorerItemTypes.olJournalItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(5, ((v & OBDELIXOlExplorerItemTypes.olNoteItem) == OBDELIXOlExplorerItemTypes.olNoteItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(6, ((v & OBDELIXOlExplorerItemTypes.olPostItem) == OBDELIXOlExplorerItemTypes.olPostItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(7, ((v & OBDELIXOlExplorerItemTypes.olDistributionListItem) == OBDELIXOlExplorerItemTypes.olDistributionListItem)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					// The check states are read back only after this call returns, so the loop
					// below sees the choices the user made in the drop-down.
					edSvc.DropDownControl(listBox);
					// Starting from olUnknownItem instead of the incoming value drops any bits
					// outside the eight listed flags, unless olUnknownItem carries them. With
					// nothing checked, the result is olUnknownItem.
					v = OBDELIXOlExplorerItemTypes.olUnknownItem;
					if (listBox.GetItemCheckState(0) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olMailItem;
					}
					if (listBox.GetItemCheckState(1) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olAppointmentItem;
					}
					if (listBox.GetItemCheckState(2) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olContactItem;
					}
					if (listBox.GetItemCheckState(3) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olTaskItem;
					}
					if (listBox.GetItemCheckState(4) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olJournalItem;
					}
					if (listBox.GetItemCheckState(5) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olNoteItem;
					}
					if (listBox.GetItemCheckState(6) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olPostItem;
					}
					if (listBox.GetItemCheckState(7) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOlExplorerItemTypes.olDistributionListItem;
					}
					value = v;
				}
			}
			catch (System.Exception ex)			{
				// The error is shown to the user instead of being rethrown. Because value = v is
				// the last step of the try, value still holds the input here.
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		return value;
		}
	
	// Gets the editing style for the UITypeEditor.
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
		// Outside a context with an instance, the base style applies, which for UITypeEditor is
		// None, so no drop-down button is offered.
		if (context != null && context.Instance != null) {
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		return base.GetEditStyle(context);
	}
}
}
