namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bar combo boxes; it works as the designer of every command bar
	/// control.
	/// </summary>
	internal class OBDELIXCommandBarComboBoxDesigner : OBDELIXCommandBarControlDesigner
	{
	}
}
