using System;
using System.ComponentModel;

namespace ObroVik.MSO
{
	/// <summary>
	/// Base of the application events components. Install sets AddinModule and files the
	/// component under its ClassName, so a module holds one events component per host.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[ToolboxItem(false)]
	public abstract class OBDELIXBaseAppEvents : System.ComponentModel.Component
	{
		private OBDELIXAddinModule addinModule = null;

		/// <summary>
		/// The add-in module that raises the events; handler errors are reported through it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OBDELIXAddinModule AddinModule
		{
			get
			{
				return addinModule;
			}
			set
			{
				addinModule = value;
			}
		}

		/// <summary>
		/// The display name of the host's events, for example "Microsoft Outlook Events".
		/// </summary>
		[Browsable(false)]
		public abstract string ClassName
		{
			get;
		}
	}
}
