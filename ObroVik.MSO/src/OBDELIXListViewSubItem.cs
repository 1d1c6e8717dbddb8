using System;

namespace ObroVik.MSO
{
	/// <summary>
	/// One cell of an OBDELIXListViewItem. A new text is reported through ChangedEvent, which the
	/// owning item passes on to the list.
	/// </summary>
	internal class OBDELIXListViewSubItem
	{
		private string text = string.Empty;

		internal event OBDELIXChangedEventHandler ChangedEvent;

		public OBDELIXListViewSubItem()
		{
		}

		public OBDELIXListViewSubItem(string text)
		{
			this.text = (text == null) ? string.Empty : text;
		}

		public string Text
		{
			get { return text; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (text != value)
				{
					text = value;
					if (ChangedEvent != null)
						ChangedEvent(this, new OBDELIXListviewChangedEventArgs(OBDELIXListViewChangedTypes.SubItemChanged, null, null, this));
				}
			}
		}
	}
}
