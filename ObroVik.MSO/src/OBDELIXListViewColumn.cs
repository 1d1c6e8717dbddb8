using System;
using System.Drawing;

namespace ObroVik.MSO
{
	/// <summary>
	/// A column of an OBDELIXListView. ActivatedEmbeddedType names the editor that a click on one
	/// of the column's cells opens; None leaves the cells read-only.
	/// </summary>
	internal class OBDELIXListViewColumn
	{
		private string name;
		private string text = string.Empty;
		private int width = 100;
		private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		private OBDELIXListViewActivatedEmbeddedTypes activatedEmbeddedType = OBDELIXListViewActivatedEmbeddedTypes.None;

		internal event OBDELIXChangedEventHandler ChangedEvent;

		public OBDELIXListViewColumn(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Header caption.
		/// </summary>
		public string Text
		{
			get { return text; }
			set
			{
				text = (value == null) ? string.Empty : value;
				OnChanged();
			}
		}

		public int Width
		{
			get { return width; }
			set
			{
				width = value;
				OnChanged();
			}
		}

		/// <summary>
		/// Alignment of the cell texts.
		/// </summary>
		public ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				OnChanged();
			}
		}

		public OBDELIXListViewActivatedEmbeddedTypes ActivatedEmbeddedType
		{
			get { return activatedEmbeddedType; }
			set
			{
				activatedEmbeddedType = value;
				OnChanged();
			}
		}

		private void OnChanged()
		{
			if (ChangedEvent != null)
				ChangedEvent(this, new OBDELIXListviewChangedEventArgs(OBDELIXListViewChangedTypes.ColumnChanged, this, null, null));
		}
	}
}
