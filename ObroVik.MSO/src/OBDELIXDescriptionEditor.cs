namespace ObroVik.MSO {
/* Add-in Description UITypeEditor */
internal class OBDELIXDescriptionEditor : System.Drawing.Design.UITypeEditor	{
	private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;
	/// <summary>
	/// One multi-line box per editor instance, refilled from the value on every edit.
	/// </summary>
	private System.Windows.Forms.TextBox textBox = null;

	public OBDELIXDescriptionEditor()	{
		textBox = new System.Windows.Forms.TextBox();
		textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		textBox.Multiline = true;
		textBox.AcceptsReturn = true;
		textBox.WordWrap = true;
		textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		textBox.Height = 100;
	}

	// Displays the UI for value selection.
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)	{
		if (context != null && context.Instance != null && provider != null)		{
			try			{
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService) provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				if (edSvc != null)				{
					textBox.Text = (value == null)? string.Empty : value.ToString();
					textBox.SelectAll();
					// Returns when the drop-down closes; the text is taken as the user left it.
					edSvc.DropDownControl(textBox);
					value = textBox.Text;
				}
			}
			catch (System.Exception ex)			{
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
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
