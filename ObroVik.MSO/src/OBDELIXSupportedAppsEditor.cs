/*
 * Lets a property grid edit an OBDELIXOfficeHostApp flag value through a drop-down of ten check
 * boxes. The constructor builds one CheckedListBox that the editor reuses. On each edit, EditValue
 * copies the current flags into the boxes by index, shows the list through the editor service, and
 * rebuilds the flags from the boxes after that call returns. Any exception is shown in a message
 * box, and the input is returned unchanged. GetEditStyle offers the drop-down only when a context
 * with an instance is given.
 */
namespace ObroVik.MSO {
/* Add-in Express OfficeHostApp UITypeEditor */
internal class OBDELIXSupportedAppsEditor : System.Drawing.Design.UITypeEditor	{
	/// <summary>
	/// Obtained from the provider anew on each EditValue call; when it is null, the edit is
	/// skipped.
	/// </summary>
	private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	private System.Windows.Forms.CheckedListBox listBox = null;
	
	/// <summary>
	/// Items 0 to 9 must stay in the same order as the index checks in EditValue; each index stands
	/// for one OBDELIXOfficeHostApp flag.
	/// </summary>
	public OBDELIXSupportedAppsEditor()	{
		listBox = new System.Windows.Forms.CheckedListBox();
		listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		listBox.BeginUpdate();
		listBox.Items.Add("Excel");
		listBox.Items.Add("Word");
		listBox.Items.Add("Outlook");
		listBox.Items.Add("PowerPoint");
		listBox.Items.Add("Access");
		listBox.Items.Add("Project");
		listBox.Items.Add("FrontPage");
		listBox.Items.Add("MapPoint");
		listBox.Items.Add("Visio");
		listBox.Items.Add("Publisher");
		listBox.EndUpdate();
		// A fixed pixel height, set after the items are added; it does not grow if entries are
		// added.
		listBox.Height = 180;
	}
	
	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)	{
		// No UI is shown and the input is returned as is unless a context, its instance and a
		// provider are all present.
		if (context != null && context.Instance != null && provider != null)		{
			try			{
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService) provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)				{
					// Unboxing throws for null or for a value of another type. The catch then
					// shows the message, and value keeps the input.
					OBDELIXOfficeHostApp v = (OBDELIXOfficeHostApp) value;
					// Each box is checked only if all bits of its flag are set. For example,
					// ohaWord | ohaVisio checks items 1 and 8 and clears the rest, replacing any
					// states left from an earlier edit.
					listBox.SetItemCheckState(0, ((v & OBDELIXOfficeHostApp.ohaExcel) == OBDELIXOfficeHostApp.ohaExcel)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(1, ((v & OBDELIXOfficeHostApp.ohaWord) == OBDELIXOfficeHostApp.ohaWord)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(2, ((v & OBDELIXOfficeHostApp.ohaOutlook) == OBDELIXOfficeHostApp.ohaOutlook)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(3, ((v & OBDELIXOfficeHostApp.ohaPowerPoint) == OBDELIXOfficeHostApp.ohaPowerPoint)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(4, ((v & OBDELIXOfficeHostApp.ohaAccess) == OBDELIXOfficeHostApp.ohaAccess)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(5, ((v & OBDELIXOfficeHostApp.ohaProject) == OBDELIXOfficeHostApp.ohaProject)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(6, ((v & OBDELIXOfficeHostApp.ohaFrontPage) == OBDELIXOfficeHostApp.ohaFrontPage)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(7, ((v & OBDELIXOfficeHostApp.ohaMapPoint) == OBDELIXOfficeHostApp.ohaMapPoint)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(8, ((v & OBDELIXOfficeHostApp.ohaVisio) == OBDELIXOfficeHostApp.ohaVisio)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(9, ((v & OBDELIXOfficeHostApp.ohaPublisher) == OBDELIXOfficeHostApp.ohaPublisher)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					// The check states are read back only after this call returns, so they reflect
					// the user's choices in the drop-down.
					edSvc.DropDownControl(listBox);
					// Rebuilding from ohaUnknown instead of the old value drops any bits not
					// covered by the ten boxes, unless ohaUnknown carries them. An all-unchecked
					// list gives ohaUnknown.
					v = OBDELIXOfficeHostApp.ohaUnknown;
					if (listBox.GetItemCheckState(0) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaExcel;
					}
					if (listBox.GetItemCheckState(1) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaWord;
					}
					if (listBox.GetItemCheckState(2) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaOutlook;
					}
					if (listBox.GetItemCheckState(3) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaPowerPoint;
					}
					if (listBox.GetItemCheckState(4) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaAccess;
					}
					if (listBox.GetItemCheckState(5) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaProject;
					}
					if (listBox.GetItemCheckState(6) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaFrontPage;
					}
					if (listBox.GetItemCheckState(7) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaMapPoint;
					}
					if (listBox.GetItemCheckState(8) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaVisio;
					}
					if (listBox.GetItemCheckState(9) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXOfficeHostApp.ohaPublisher;
					}
					// Reached only if nothing above threw, so a failed edit never replaces the
					// input.
					value = v;
				}
			}
			catch (System.Exception ex)			{
				// The error is displayed rather than rethrown, and the method still returns value
				// below.
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		return value;
		}
	
	// Gets the editing style for the UITypeEditor.
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
		// Outside a context with an instance, the base style applies, which for UITypeEditor is
		// None, so no drop-down button appears.
		if (context != null && context.Instance != null) {
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		return base.GetEditStyle(context);
	}
}
}
