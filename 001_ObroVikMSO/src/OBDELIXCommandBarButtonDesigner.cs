using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bar button. When the button gets another ImageList, an Image index
	/// the new list (or, with none, the module's Images) does not hold is reset to -1.
	/// </summary>
	internal class OBDELIXCommandBarButtonDesigner : OBDELIXCommandBarControlDesigner
	{
		protected override void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			base.ComponentPropertyChanged(sender, e);
			OBDELIXCommandBarButton button = CommandBarControl as OBDELIXCommandBarButton;
			if (button != null && button == e.Component && e.Member != null && Globals.CompareOBDELIXStrings(e.Member.Name, "ImageList"))
			{
				ImageList images = button.ImageList;
				if (images == null)
				{
					IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (host != null && host.RootComponent != null)
					{
						PropertyDescriptor prop = TypeDescriptor.GetProperties(host.RootComponent).Find("Images", false);
						if (prop != null)
							images = prop.GetValue(host.RootComponent) as ImageList;
					}
				}
				if (button.Image >= ((images == null) ? 0 : images.Images.Count))
					button.Image = -1;
			}
		}
	}
}
