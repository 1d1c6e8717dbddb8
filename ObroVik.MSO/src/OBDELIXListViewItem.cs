using System;
using System.Collections;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// A row of an OBDELIXListView: one sub-item per column, sub-item 0 being the row text. The list
	/// creates items through Items.Add and links each to the row of its inner ListView.
	/// </summary>
	internal class OBDELIXListViewItem
	{
		private SubItemCollection subItems;
		private ListViewItem nativeItem = null;

		/// <summary>
		/// Raised for a change of a sub-item's text, with Item set to this row.
		/// </summary>
		internal event OBDELIXChangedEventHandler ChangedEvent;

		internal OBDELIXListViewItem(string text, int columnCount)
		{
			subItems = new SubItemCollection(this);
			subItems.Add(new OBDELIXListViewSubItem(text));
			while (subItems.Count < columnCount)
				subItems.Add(new OBDELIXListViewSubItem());
		}

		public SubItemCollection SubItems
		{
			get { return subItems; }
		}

		/// <summary>
		/// The row's selection state, read from and written to the list's row.
		/// </summary>
		public bool Selected
		{
			get { return nativeItem.Selected; }
			set { nativeItem.Selected = value; }
		}

		internal ListViewItem NativeItem
		{
			get { return nativeItem; }
			set { nativeItem = value; }
		}

		private void SubItemChanged(object source, OBDELIXListviewChangedEventArgs e)
		{
			if (ChangedEvent != null)
				ChangedEvent(this, new OBDELIXListviewChangedEventArgs(e.ChangedType, null, this, e.SubItem));
		}

		/// <summary>
		/// The cells of a row, in column order.
		/// </summary>
		internal class SubItemCollection
		{
			private OBDELIXListViewItem owner;
			private ArrayList list = new ArrayList();

			internal SubItemCollection(OBDELIXListViewItem owner)
			{
				this.owner = owner;
			}

			public OBDELIXListViewSubItem this[int index]
			{
				get { return (OBDELIXListViewSubItem)list[index]; }
			}

			public int Count
			{
				get { return list.Count; }
			}

			public int IndexOf(OBDELIXListViewSubItem subItem)
			{
				return list.IndexOf(subItem);
			}

			internal void Add(OBDELIXListViewSubItem subItem)
			{
				subItem.ChangedEvent += new OBDELIXChangedEventHandler(owner.SubItemChanged);
				list.Add(subItem);
			}
		}
	}
}
