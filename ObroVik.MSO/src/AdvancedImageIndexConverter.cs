using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Image index converter for command bar buttons. The indexes offered are those of the
	/// button's own ImageList or, without one, of the module's Images, found the same way as in
	/// OBDELIXImageIndexEditor. -1 shows as "(none)".
	/// </summary>
	internal class AdvancedImageIndexConverter : ImageIndexConverter
	{
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ImageList images = FindImages(context);
			int count = (images == null) ? 0 : images.Images.Count;
			int[] values = new int[count + 1];
			values[0] = -1;
			for (int i = 0; i < count; i++)
				values[i + 1] = i;
			return new StandardValuesCollection(values);
		}

		/// <summary>
		/// The button's ImageList first, then the root component's Images, then the Images of the
		/// root's Parent.
		/// </summary>
		private static ImageList FindImages(ITypeDescriptorContext context)
		{
			if (context == null || context.Instance == null)
				return null;
			OBDELIXCommandBarButton button = context.Instance as OBDELIXCommandBarButton;
			if (button != null && button.ImageList != null)
				return button.ImageList;

			IDesignerHost host = context.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if (host == null || host.RootComponent == null)
				return null;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(host.RootComponent);
			PropertyDescriptor prop = properties.Find("Images", false);
			if (prop != null)
				return prop.GetValue(host.RootComponent) as ImageList;
			prop = properties.Find("Parent", false);
			if (prop != null)
			{
				object parent = prop.GetValue(host.RootComponent);
				if (parent != null)
				{
					PropertyDescriptor parentImages = TypeDescriptor.GetProperties(parent).Find("Images", false);
					if (parentImages != null)
						return parentImages.GetValue(parent) as ImageList;
				}
			}
			return null;
		}
	}
}
