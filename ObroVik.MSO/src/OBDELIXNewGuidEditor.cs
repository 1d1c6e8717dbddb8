/*
 * Lets a property grid replace a tag string with a fresh GUID, but only after the user answers Yes
 * in a confirmation box. GetEditStyle reports Modal only when a context with an instance is given.
 */
namespace ObroVik.MSO {
/* Add-in Express OfficeTag helper UITypeEditor */
internal class OBDELIXNewGuidEditor : System.Drawing.Design.UITypeEditor	{
	
	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
		if (System.Windows.Forms.MessageBox.Show("The OfficeTag property is generated automatically and will be used by Add-in Express when the command bar control is refreshed. Do you want to change it?", "Add-in Express .NET", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)		{
			// Only a Yes replaces the value, and it becomes the GUID's string form whatever type
			// the value had. Any other answer returns the input as it was.
			value = System.Guid.NewGuid().ToString();
		}
		return value;
	}
	
	// Gets the editing style for the UITypeEditor.
	public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
		if (context != null && context.Instance != null) {
			return System.Drawing.Design.UITypeEditorEditStyle.Modal;
		}
		return base.GetEditStyle(context);
	}
}
}
