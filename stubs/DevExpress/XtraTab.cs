// Stand-in for the DevExpress XtraTab controls, which no registry serves: a tab control and its
// pages over the WinForms TabControl and TabPage.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private XtraTabPageCollection tabPages;
		private XtraTabPage selectedTabPage;

		public XtraTabControl()
		{
			tabPages = new XtraTabPageCollection(this);
		}

		public new XtraTabPageCollection TabPages
		{
			get { return tabPages; }
		}

		/// <summary>
		/// The page shown; a page not yet added is shown once it is added.
		/// </summary>
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage ?? selectedTabPage; }
			set
			{
				selectedTabPage = value;
				if (base.TabPages.Contains(value))
					SelectedTab = value;
			}
		}

		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout();
		}

		internal void AddPage(XtraTabPage page)
		{
			if (!base.TabPages.Contains(page))
				base.TabPages.Add(page);
			if (page == selectedTabPage)
				SelectedTab = page;
		}
	}

	public class XtraTabPage : TabPage
	{
	}

	public class XtraTabPageCollection
	{
		private XtraTabControl owner;

		internal XtraTabPageCollection(XtraTabControl owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Adds the pages that the control does not hold yet.
		/// </summary>
		public void AddRange(XtraTabPage[] pages)
		{
			foreach (XtraTabPage page in pages)
				owner.AddPage(page);
		}
	}
}
