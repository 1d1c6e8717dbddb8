// Stand-in Outlook: the property pages an add-in adds to the Options dialog when Outlook raises
// OptionsPagesAdd. A page is given as the ProgID of a control class, which Outlook creates, or as
// the control itself; Outlook talks to it through its PropertyPage interface (Dirty, Apply).
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OutlookHost
{
	public class PropertyPages : ComObject
	{
		private static readonly Guid PropertyPageIid = new Guid("0006307E-0000-0000-C000-000000000046");
		private ArrayList pages = new ArrayList();
		private ArrayList titles = new ArrayList();

		internal PropertyPages()
		{
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "PropertyPages" }; }
		}

		public int Count
		{
			get { return pages.Count; }
		}

		/// <summary>
		/// The page control at a 1-based index.
		/// </summary>
		public object Item(object Index)
		{
			return pages[Convert.ToInt32(Index) - 1];
		}

		/// <summary>
		/// The tab title of the page at a 1-based index.
		/// </summary>
		public string Title(int index)
		{
			return (string)titles[index - 1];
		}

		/// <summary>
		/// Adds a page: a control, or the ProgID of a control class, which is created here.
		/// </summary>
		public void Add(object Page, string Title)
		{
			Control page = Page as Control;
			if (Page is string)
				page = (Control)Activator.CreateInstance(FindClass((string)Page));
			if (page == null)
				throw new ArgumentException("A property page must be a control or the ProgID of one.");
			pages.Add(page);
			titles.Add(String.IsNullOrEmpty(Title) ? page.Text : Title);
		}

		/// <summary>
		/// OK or Apply in the dialog: each page that reports changes (Dirty) applies them.
		/// </summary>
		public void Apply()
		{
			foreach (object page in pages)
			{
				Type pageInterface = PageInterface(page);
				if (pageInterface != null && (bool)pageInterface.GetProperty("Dirty").GetValue(page, null))
					pageInterface.GetMethod("Apply").Invoke(page, null);
			}
		}

		private static Type PageInterface(object page)
		{
			foreach (Type type in page.GetType().GetInterfaces())
				if (type.GUID == PropertyPageIid)
					return type;
			return null;
		}

		/// <summary>
		/// The control class registered under a ProgID, from the loaded assemblies.
		/// </summary>
		private static Type FindClass(string progId)
		{
			Type type = COMAddIns.FindClass(AppDomain.CurrentDomain.GetAssemblies(), progId);
			if (type == null || !typeof(Control).IsAssignableFrom(type))
				throw new COMException("Class not registered: " + progId, unchecked((int)0x80040154));
			return type;
		}
	}
}
