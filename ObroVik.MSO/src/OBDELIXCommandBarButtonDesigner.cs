namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bar button; it works as the designer of every command bar control.
	/// </summary>
	internal class OBDELIXCommandBarButtonDesigner : OBDELIXCommandBarControlDesigner
	{
	}
}
