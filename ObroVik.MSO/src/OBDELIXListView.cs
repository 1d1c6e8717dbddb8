using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Multi-column list built on a WinForms ListView in details view. The cells are drawn here
	/// with the selection colours and grid below. A click on a cell of a column whose
	/// ActivatedEmbeddedType is ComboBox opens an editor over the cell.
	/// </summary>
	internal class OBDELIXListView : Control
	{
		public delegate void ClickedEventHandler(object source, ClickEventArgs e);

		/// <summary>
		/// Raised when a row becomes selected, with the index of the first selected row. Clearing
		/// the selection raises nothing.
		/// </summary>
		public event ClickedEventHandler SelectedIndexChanged;

		private ListView listView;
		private ImageList rowHeightList;
		private ColumnCollection columns;
		private ItemCollection items;
		private OBDELIXListViewComboBox comboEditor = null;

		private bool autoHeight = true;
		private Color gridColor = Color.LightGray;
		private OBDELIXListViewGridLines gridLines = OBDELIXListViewGridLines.gridBoth;
		private OBDELIXListViewGridLineStyles gridLineStyle = OBDELIXListViewGridLineStyles.gridSolid;
		private int headerHeight = 22;
		private bool headerVisible = true;
		private int itemHeight = 17;
		private Color selectedTextColor = Color.White;
		private Color selectionColor = Color.DarkBlue;
		private bool showBorder = true;

		public OBDELIXListView()
		{
			columns = new ColumnCollection(this);
			items = new ItemCollection(this);
			rowHeightList = new ImageList();

			listView = new ListView();
			listView.View = View.Details;
			listView.OwnerDraw = true;
			listView.HideSelection = false;
			listView.MultiSelect = false;
			listView.FullRowSelect = true;
			listView.Dock = DockStyle.Fill;
			listView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(listView_DrawColumnHeader);
			listView.DrawSubItem += new DrawListViewSubItemEventHandler(listView_DrawSubItem);
			listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
			listView.MouseUp += new MouseEventHandler(listView_MouseUp);
			this.Controls.Add(listView);

			ApplyBorder();
			ApplyHeader();
			ApplyRowHeight();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				rowHeightList.Dispose();
			base.Dispose(disposing);
		}

		#region Properties

		public ColumnCollection Columns
		{
			get { return columns; }
		}

		public ItemCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// The row holding the focus; setting it moves the focus to that row.
		/// </summary>
		public OBDELIXListViewItem FocusedItem
		{
			get { return (listView.FocusedItem == null) ? null : (OBDELIXListViewItem)listView.FocusedItem.Tag; }
			set { listView.FocusedItem = (value == null) ? null : value.NativeItem; }
		}

		public bool AllowMultiselect
		{
			get { return listView.MultiSelect; }
			set { listView.MultiSelect = value; }
		}

		/// <summary>
		/// True lets rows grow beyond ItemHeight to fit the font and the embedded editors.
		/// </summary>
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; ApplyRowHeight(); }
		}

		public bool FullRowSelect
		{
			get { return listView.FullRowSelect; }
			set { listView.FullRowSelect = value; listView.Invalidate(); }
		}

		public Color GridColor
		{
			get { return gridColor; }
			set { gridColor = value; listView.Invalidate(); }
		}

		public OBDELIXListViewGridLines GridLines
		{
			get { return gridLines; }
			set { gridLines = value; listView.Invalidate(); }
		}

		public OBDELIXListViewGridLineStyles GridLineStyle
		{
			get { return gridLineStyle; }
			set { gridLineStyle = value; listView.Invalidate(); }
		}

		/// <summary>
		/// Zero hides the header, as HeaderVisible = false does.
		/// </summary>
		public int HeaderHeight
		{
			get { return headerHeight; }
			set { headerHeight = value; ApplyHeader(); }
		}

		public bool HeaderVisible
		{
			get { return headerVisible; }
			set { headerVisible = value; ApplyHeader(); }
		}

		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = value; ApplyRowHeight(); }
		}

		public Color SelectedTextColor
		{
			get { return selectedTextColor; }
			set { selectedTextColor = value; listView.Invalidate(); }
		}

		public Color SelectionColor
		{
			get { return selectionColor; }
			set { selectionColor = value; listView.Invalidate(); }
		}

		public bool ShowBorder
		{
			get { return showBorder; }
			set { showBorder = value; ApplyBorder(); }
		}

		// The settings below are kept as set; the list does not act on them. It draws no header
		// styles, alternating rows, hot tracking, focus rectangle, images or wrapped text, raises
		// no hover events, rules the grid on existing rows only, sorts nothing and leaves column
		// resizing to the header.
		public bool AllowColumnResize { get; set; }
		public Color AlternateBackground { get; set; }
		public bool AlternatingColors { get; set; }
		public bool BackgroundStretchToFit { get; set; }
		public OBDELIXListViewControlStyles ControlStyle { get; set; }
		public OBDELIXListViewGridTypes GridTypes { get; set; } = OBDELIXListViewGridTypes.gridOnExists;
		public bool HeaderWordWrap { get; set; }
		public bool HotColumnTracking { get; set; }
		public bool HotItemTracking { get; set; }
		public Color HotTrackingColor { get; set; }
		public bool HoverEvents { get; set; }
		public int HoverTime { get; set; }
		public ImageList ImageList { get; set; }
		public bool ItemWordWrap { get; set; }
		public bool Selectable { get; set; } = true;
		public bool ShowFocusRect { get; set; }
		public OBDELIXListViewSortTypes SortType { get; set; }
		public Color SuperFlatHeaderColor { get; set; }
		#endregion

		#region Control overrides
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			listView.BackColor = this.BackColor;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ApplyRowHeight();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			listView.Focus();
		}
		#endregion

		#region Embedded editor
		/// <summary>
		/// Closes the open cell editor, if any. With commit the editor's text goes to its cell.
		/// </summary>
		internal void EndEmbeddedEdit(bool commit)
		{
			if (comboEditor == null || comboEditor.SubItem == null)
				return;
			if (commit)
				comboEditor.SubItem.Text = comboEditor.ReturnText();
			if (comboEditor.ContainsFocus)
				listView.Focus();
			comboEditor.Unload();
		}

		private OBDELIXListViewComboBox GetComboEditor()
		{
			if (comboEditor == null)
			{
				comboEditor = new OBDELIXListViewComboBox();
				this.Controls.Add(comboEditor);
			}
			return comboEditor;
		}

		private void ActivateEditor(OBDELIXListViewItem item, int column)
		{
			EndEmbeddedEdit(true);
			OBDELIXListViewComboBox editor = GetComboEditor();
			if (!editor.Load(item, item.SubItems[column], this))
				return;
			Rectangle cell = CellBounds(item.NativeItem, column);
			editor.Location = this.PointToClient(listView.PointToScreen(cell.Location));
			editor.Width = cell.Width;
			editor.Visible = true;
			editor.BringToFront();
			editor.Focus();
		}
		#endregion

		#region Layout helpers
		private void ApplyBorder()
		{
			listView.BorderStyle = showBorder ? BorderStyle.Fixed3D : BorderStyle.None;
		}

		private void ApplyHeader()
		{
			listView.HeaderStyle = (headerVisible && headerHeight > 0) ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
		}

		/// <summary>
		/// The list takes its row height from its small image list, so the height is set through
		/// a one pixel wide image list of that height.
		/// </summary>
		private void ApplyRowHeight()
		{
			int height = itemHeight;
			if (autoHeight)
			{
				height = Math.Max(height, this.Font.Height + 2);
				for (int i = 0; i < columns.Count; i++)
				{
					if (columns[i].ActivatedEmbeddedType == OBDELIXListViewActivatedEmbeddedTypes.ComboBox)
						height = Math.Max(height, GetComboEditor().Height);
				}
			}
			height = Math.Min(Math.Max(height, 1), 256);
			if (rowHeightList.ImageSize.Height != height)
				rowHeightList.ImageSize = new Size(1, height);
			listView.SmallImageList = null;
			listView.SmallImageList = rowHeightList;
		}

		/// <summary>
		/// Cell rectangle in list coordinates; the row bounds already carry the scroll offset.
		/// </summary>
		private Rectangle CellBounds(ListViewItem row, int column)
		{
			int left = row.Bounds.Left;
			for (int i = 0; i < column; i++)
				left += listView.Columns[i].Width;
			return new Rectangle(left, row.Bounds.Top, listView.Columns[column].Width, row.Bounds.Height);
		}

		private int ColumnAt(ListViewItem row, int x)
		{
			int left = row.Bounds.Left;
			for (int i = 0; i < listView.Columns.Count; i++)
			{
				int width = listView.Columns[i].Width;
				if (x >= left && x < left + width)
					return i;
				left += width;
			}
			return -1;
		}

		private void SyncColumn(int index)
		{
			OBDELIXListViewColumn column = columns[index];
			ColumnHeader header = listView.Columns[index];
			header.Text = column.Text;
			if (header.Width != column.Width)
				header.Width = column.Width;
		}

		/// <summary>
		/// Single-line cell text, vertically centred; ContentAlignment keeps one bit per cell of
		/// a 3x3 grid, 0x444 being the right column and 0x222 the centre column.
		/// </summary>
		private static TextFormatFlags TextFlags(ContentAlignment alignment)
		{
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
			if (((int)alignment & 0x444) != 0)
				flags |= TextFormatFlags.Right;
			else if (((int)alignment & 0x222) != 0)
				flags |= TextFormatFlags.HorizontalCenter;
			return flags;
		}
		#endregion

		#region Drawing
		private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			Rectangle cell = e.Bounds;
			// The first sub-item reports the bounds of the whole row.
			if (e.ColumnIndex == 0)
				cell.Width = listView.Columns[0].Width;

			bool selected = e.Item.Selected && (listView.FullRowSelect || e.ColumnIndex == 0);
			using (SolidBrush brush = new SolidBrush(selected ? selectionColor : listView.BackColor))
				e.Graphics.FillRectangle(brush, cell);
			TextRenderer.DrawText(e.Graphics, e.SubItem.Text, listView.Font, Rectangle.Inflate(cell, -3, 0), selected ? selectedTextColor : listView.ForeColor, TextFlags(columns[e.ColumnIndex].TextAlignment));

			if (gridLineStyle != OBDELIXListViewGridLineStyles.gridNone)
			{
				using (Pen pen = new Pen(gridColor))
				{
					if (gridLineStyle == OBDELIXListViewGridLineStyles.gridDashed)
						pen.DashStyle = DashStyle.Dash;
					if (gridLines != OBDELIXListViewGridLines.gridHorizontal)
						e.Graphics.DrawLine(pen, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
					if (gridLines != OBDELIXListViewGridLines.gridVertical)
						e.Graphics.DrawLine(pen, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
				}
			}
		}
		#endregion

		#region List events
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count > 0 && SelectedIndexChanged != null)
				SelectedIndexChanged(this, new ClickEventArgs(listView.SelectedIndices[0]));
		}

		private void listView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			ListViewItem row = listView.HitTest(e.Location).Item;
			if (row == null)
				return;
			int column = ColumnAt(row, e.X);
			if (column >= 0 && columns[column].ActivatedEmbeddedType == OBDELIXListViewActivatedEmbeddedTypes.ComboBox)
				ActivateEditor((OBDELIXListViewItem)row.Tag, column);
		}

		/// <summary>
		/// Takes the changes columns and rows report through their ChangedEvent to the inner list.
		/// </summary>
		private void ListChanged(object source, OBDELIXListviewChangedEventArgs e)
		{
			if (e.ChangedType == OBDELIXListViewChangedTypes.ColumnChanged)
			{
				SyncColumn(columns.IndexOf(e.Column));
				ApplyRowHeight();
			}
			else if (e.ChangedType == OBDELIXListViewChangedTypes.SubItemChanged)
				e.Item.NativeItem.SubItems[e.Item.SubItems.IndexOf(e.SubItem)].Text = e.SubItem.Text;
		}
		#endregion

		#region Collections
		/// <summary>
		/// The columns, in display order. Columns are added before the rows.
		/// </summary>
		internal class ColumnCollection
		{
			private OBDELIXListView owner;
			private ArrayList list = new ArrayList();

			internal ColumnCollection(OBDELIXListView owner)
			{
				this.owner = owner;
			}

			public OBDELIXListViewColumn this[int index]
			{
				get { return (OBDELIXListViewColumn)list[index]; }
			}

			public int Count
			{
				get { return list.Count; }
			}

			public int IndexOf(OBDELIXListViewColumn column)
			{
				return list.IndexOf(column);
			}

			public void Add(OBDELIXListViewColumn column)
			{
				list.Add(column);
				owner.listView.Columns.Add(new ColumnHeader());
				owner.SyncColumn(list.Count - 1);
				column.ChangedEvent += new OBDELIXChangedEventHandler(owner.ListChanged);
				owner.ApplyRowHeight();
			}
		}

		/// <summary>
		/// The rows, in display order.
		/// </summary>
		internal class ItemCollection
		{
			private OBDELIXListView owner;
			private ArrayList list = new ArrayList();

			internal ItemCollection(OBDELIXListView owner)
			{
				this.owner = owner;
			}

			public OBDELIXListViewItem this[int index]
			{
				get { return (OBDELIXListViewItem)list[index]; }
			}

			public int Count
			{
				get { return list.Count; }
			}

			/// <summary>
			/// Appends a row with the text in its first cell and an empty cell for every other
			/// column.
			/// </summary>
			public OBDELIXListViewItem Add(string text)
			{
				OBDELIXListViewItem item = new OBDELIXListViewItem(text, owner.columns.Count);
				ListViewItem row = new ListViewItem(item.SubItems[0].Text);
				for (int i = 1; i < item.SubItems.Count; i++)
					row.SubItems.Add(item.SubItems[i].Text);
				row.Tag = item;
				item.NativeItem = row;
				item.ChangedEvent += new OBDELIXChangedEventHandler(owner.ListChanged);
				list.Add(item);
				owner.listView.Items.Add(row);
				return item;
			}
		}
		#endregion
	}
}
