namespace ObroVik.MSO {
/* OfficeTag TypeConverter: a typed tag must be a GUID */
internal class OBDELIXNewGuidConvertor : System.ComponentModel.StringConverter	{

	// Text typed into the grid is accepted only in GUID form and is stored in the same form as
	// the generated tags; anything else throws and the grid reports an invalid value. An empty
	// text is passed on, and the tag setters ignore it.
	public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
		if (value is string) {
			string text = ((string) value).Trim();
			if (text == string.Empty) return text;
			return new System.Guid(text).ToString();
		}
		return base.ConvertFrom(context, culture, value);
	}
}
}
