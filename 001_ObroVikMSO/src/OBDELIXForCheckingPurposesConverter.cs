namespace ObroVik.MSO {
/* String TypeConverter that keeps the text typed into the property grid for the designers' checks */
internal class OBDELIXForCheckingPurposesConverter : System.ComponentModel.StringConverter	{
	private string newValue = string.Empty;

	/// <summary>
	/// The text last typed for the property when it differs from the current value, else empty.
	/// The designers read it in ComponentChanging, before the value is stored, and clear it.
	/// </summary>
	public string NewValue {
		get {
			return newValue;
		}
		set {
			newValue = value;
		}
	}

	public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
		if (value is string) {
			newValue = (string) value;
			// Typing the current value again changes nothing, so there is nothing to check.
			if (context != null && context.Instance != null && context.PropertyDescriptor != null && !(context.Instance is object[])) {
				if (newValue == context.PropertyDescriptor.GetValue(context.Instance) as string) newValue = string.Empty;
			}
		}
		return base.ConvertFrom(context, culture, value);
	}
}
}
