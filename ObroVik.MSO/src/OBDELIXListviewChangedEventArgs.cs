using System;

namespace ObroVik.MSO
{
	/// <summary>
	/// Sent through OBDELIXChangedEventHandler by a column, item or sub-item of an OBDELIXListView
	/// to tell the list what changed. Members that do not apply to the change are null.
	/// </summary>
	internal class OBDELIXListviewChangedEventArgs : EventArgs
	{
		private OBDELIXListViewChangedTypes changedType;
		private OBDELIXListViewColumn column;
		private OBDELIXListViewItem item;
		private OBDELIXListViewSubItem subItem;

		public OBDELIXListviewChangedEventArgs(OBDELIXListViewChangedTypes changedType, OBDELIXListViewColumn column, OBDELIXListViewItem item, OBDELIXListViewSubItem subItem)
		{
			this.changedType = changedType;
			this.column = column;
			this.item = item;
			this.subItem = subItem;
		}

		public OBDELIXListViewChangedTypes ChangedType
		{
			get { return changedType; }
		}

		public OBDELIXListViewColumn Column
		{
			get { return column; }
		}

		public OBDELIXListViewItem Item
		{
			get { return item; }
		}

		public OBDELIXListViewSubItem SubItem
		{
			get { return subItem; }
		}
	}
}
