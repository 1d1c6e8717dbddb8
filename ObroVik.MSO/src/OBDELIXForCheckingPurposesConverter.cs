namespace ObroVik.MSO {
/* String TypeConverter that keeps the text typed into the property grid for the designers' checks */
internal class OBDELIXForCheckingPurposesConverter : System.ComponentModel.StringConverter	{
	private string newValue = string.Empty;

	/// <summary>
	/// The text last typed for the property, else empty. The designers read it in
	/// ComponentChanging, before the value is stored, and clear it.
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
		if (value is string) newValue = (string) value;
		return base.ConvertFrom(context, culture, value);
	}
}
}
