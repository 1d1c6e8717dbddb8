using System;
using System.ComponentModel.Design;

namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bar combo box. After the item list is edited, a ListIndex past the
	/// last item is reset to 0 (no selection) and ListHeaderCount is cut to the item count.
	/// </summary>
	internal class OBDELIXCommandBarComboBoxDesigner : OBDELIXCommandBarControlDesigner
	{
		protected override void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			base.ComponentPropertyChanged(sender, e);
			OBDELIXCommandBarComboBox comboBox = CommandBarControl as OBDELIXCommandBarComboBox;
			if (comboBox != null && comboBox == e.Component && e.Member != null && Globals.CompareOBDELIXStrings(e.Member.Name, "Items"))
			{
				int count = comboBox.Items.Count;
				if (comboBox.ListIndex > count)
					comboBox.ListIndex = 0;
				if (comboBox.ListHeaderCount > count)
					comboBox.ListHeaderCount = count;
			}
		}
	}
}
