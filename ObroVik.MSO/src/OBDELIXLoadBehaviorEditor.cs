/*
 * Lets a property grid edit an OBDELIXLoadBehavior flag value through a drop-down of four check
 * boxes. The constructor builds one CheckedListBox that the editor keeps and reuses. Each
 * EditValue call sets the boxes from the current value, shows the list through the editor service,
 * and rebuilds the value from the boxes once that call returns. GetEditStyle offers the drop-down
 * only when a context with an instance is given, which is the same check EditValue makes before
 * showing anything.
 */
namespace ObroVik.MSO {
/* Add-in Express OfficeLoadBehavior UITypeEditor */
internal class OBDELIXLoadBehaviorEditor : System.Drawing.Design.UITypeEditor	{
	/// <summary>
	/// Looked up from the provider again on each EditValue call and used only within that call.
	/// </summary>
	private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	private System.Windows.Forms.CheckedListBox listBox = null;
	
	public OBDELIXLoadBehaviorEditor()	{
		// The positions 0 to 3 of these Add calls are the indices EditValue reads and writes, so
		// their order must match the flag order there.
		listBox = new System.Windows.Forms.CheckedListBox();
		listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		listBox.BeginUpdate();
		listBox.Items.Add("Connected");
		listBox.Items.Add("LoadAtStartup");
		listBox.Items.Add("LoadOnDemand");
		listBox.Items.Add("ConnectFirstTime");
		listBox.EndUpdate();
	}
	
	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)	{
		if (context != null && context.Instance != null && provider != null)		{
			try			{
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService) provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)				{
					// A value that is not an OBDELIXLoadBehavior throws here; the catch shows the
					// message and the original value is returned unchanged.
					OBDELIXLoadBehavior v = (OBDELIXLoadBehavior) value;
					// A box is checked only when every bit of its flag is set in v. For example, a
					// value holding lbConnected and lbLoadAtStartup checks items 0 and 1 and
					// clears items 2 and 3.
					listBox.SetItemCheckState(0, ((v & OBDELIXLoadBehavior.lbConnected) == OBDELIXLoadBehavior.lbConnected)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(1, ((v & OBDELIXLoadBehavior.lbLoadAtStartup) == OBDELIXLoadBehavior.lbLoadAtStartup)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(2, ((v & OBDELIXLoadBehavior.lbLoadOnDemand) == OBDELIXLoadBehavior.lbLoadOnDemand)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					listBox.SetItemCheckState(3, ((v & OBDELIXLoadBehavior.lbConnectFirstTime) == OBDELIXLoadBehavior.lbConnectFirstTime)? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
					edSvc.DropDownControl(listBox);
					// The result is built up from lbDisconnected, not from the incoming value, so
					// only lbDisconnected's own bits and the checked flags survive. With every box
					// unchecked, the result is lbDisconnected.
					v = OBDELIXLoadBehavior.lbDisconnected;
					if (listBox.GetItemCheckState(0) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXLoadBehavior.lbConnected;
					}
					if (listBox.GetItemCheckState(1) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXLoadBehavior.lbLoadAtStartup;
					}
					if (listBox.GetItemCheckState(2) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXLoadBehavior.lbLoadOnDemand;
					}
					if (listBox.GetItemCheckState(3) == System.Windows.Forms.CheckState.Checked)					{
						v |= OBDELIXLoadBehavior.lbConnectFirstTime;
					}
					value = v;
				}
			}
			catch (System.Exception ex)			{
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		// The input comes back unchanged when the guard fails, when the service is missing, or
		// when an exception was caught.
		return value;
		}
	
	// Gets the editing style for the UITypeEditor.
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
		if (context != null && context.Instance != null) {
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		return base.GetEditStyle(context);
	}
}
}
