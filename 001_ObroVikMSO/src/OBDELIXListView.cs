using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObroVik.MSO
{
	/// <summary>
	/// Multi-column list built on a WinForms ListView in details view. Header and cells are drawn
	/// here, so the grid, selection, alternating-row and hot-tracking settings below apply. A click
	/// on a cell of a column whose ActivatedEmbeddedType is ComboBox opens an editor over the cell.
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
		private Timer hoverTimer;
		private ColumnCollection columns;
		private ItemCollection items;
		private OBDELIXListViewEmbeddedControl activeEditor = null;
		private OBDELIXListViewComboBox comboEditor = null;
		private ListViewItem hotItem = null;
		private Image stretchedImage = null;
		private int sortColumn = -1;
		private OBDELIXListViewSortDirections sortDirection = OBDELIXListViewSortDirections.SortAscending;

		private bool allowColumnResize = true;
		private Color alternateBackground = Color.DarkGreen;
		private bool alternatingColors = false;
		private bool autoHeight = true;
		private bool backgroundStretchToFit = true;
		private OBDELIXListViewControlStyles controlStyle = OBDELIXListViewControlStyles.Normal;
		private Color gridColor = Color.LightGray;
		private OBDELIXListViewGridLines gridLines = OBDELIXListViewGridLines.gridBoth;
		private OBDELIXListViewGridLineStyles gridLineStyle = OBDELIXListViewGridLineStyles.gridSolid;
		private OBDELIXListViewGridTypes gridTypes = OBDELIXListViewGridTypes.gridOnExists;
		private int headerHeight = 22;
		private bool headerVisible = true;
		private bool headerWordWrap = false;
		private bool hotColumnTracking = false;
		private bool hotItemTracking = false;
		private Color hotTrackingColor = Color.LightGray;
		private bool hoverEvents = false;
		private int hoverTime = 1;
		private ImageList imageList = null;
		private int itemHeight = 17;
		private bool itemWordWrap = false;
		private bool selectable = true;
		private Color selectedTextColor = Color.White;
		private Color selectionColor = Color.DarkBlue;
		private bool showBorder = true;
		private bool showFocusRect = false;
		private OBDELIXListViewSortTypes sortType = OBDELIXListViewSortTypes.None;
		private Color superFlatHeaderColor = Color.White;

		public OBDELIXListView()
		{
			columns = new ColumnCollection(this);
			items = new ItemCollection(this);
			rowHeightList = new ImageList();
			hoverTimer = new Timer();
			hoverTimer.Tick += new EventHandler(hoverTimer_Tick);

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
			listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(listView_ItemSelectionChanged);
			listView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(listView_ColumnWidthChanging);
			listView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(listView_ColumnWidthChanged);
			listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
			listView.MouseUp += new MouseEventHandler(listView_MouseUp);
			listView.MouseMove += new MouseEventHandler(listView_MouseMove);
			listView.MouseLeave += new EventHandler(listView_MouseLeave);
			listView.Resize += new EventHandler(listView_Resize);
			this.Controls.Add(listView);

			ApplyBorder();
			ApplyHeader();
			ApplyGrid();
			ApplyRowHeight();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				hoverTimer.Dispose();
				rowHeightList.Dispose();
				if (stretchedImage != null)
				{
					stretchedImage.Dispose();
					stretchedImage = null;
				}
			}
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

		/// <summary>
		/// False keeps the user from dragging the column borders.
		/// </summary>
		public bool AllowColumnResize
		{
			get { return allowColumnResize; }
			set { allowColumnResize = value; }
		}

		public bool AllowMultiselect
		{
			get { return listView.MultiSelect; }
			set { listView.MultiSelect = value; }
		}

		/// <summary>
		/// Background of every second row while AlternatingColors is on.
		/// </summary>
		public Color AlternateBackground
		{
			get { return alternateBackground; }
			set { alternateBackground = value; listView.Invalidate(); }
		}

		public bool AlternatingColors
		{
			get { return alternatingColors; }
			set { alternatingColors = value; listView.Invalidate(); }
		}

		/// <summary>
		/// True lets rows grow beyond ItemHeight to fit the font and the embedded editors.
		/// </summary>
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; ApplyRowHeight(); }
		}

		/// <summary>
		/// True stretches BackgroundImage over the list; false tiles it.
		/// </summary>
		public bool BackgroundStretchToFit
		{
			get { return backgroundStretchToFit; }
			set { backgroundStretchToFit = value; ApplyBackground(); }
		}

		/// <summary>
		/// Normal and XP draw a raised header (XP with the visual style where there is one);
		/// SuperFlat draws a flat header in SuperFlatHeaderColor and a single-line border.
		/// </summary>
		public OBDELIXListViewControlStyles ControlStyle
		{
			get { return controlStyle; }
			set { controlStyle = value; ApplyBorder(); listView.Invalidate(); }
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
			set { gridLineStyle = value; ApplyGrid(); }
		}

		/// <summary>
		/// gridOnExists draws the grid on existing rows only; gridNormal also rules the empty
		/// area below them.
		/// </summary>
		public OBDELIXListViewGridTypes GridTypes
		{
			get { return gridTypes; }
			set { gridTypes = value; ApplyGrid(); }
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

		public bool HeaderWordWrap
		{
			get { return headerWordWrap; }
			set { headerWordWrap = value; listView.Invalidate(); }
		}

		/// <summary>
		/// Fills the header under the mouse with HotTrackingColor.
		/// </summary>
		public bool HotColumnTracking
		{
			get { return hotColumnTracking; }
			set { hotColumnTracking = value; listView.Invalidate(); }
		}

		/// <summary>
		/// Fills the row under the mouse with HotTrackingColor.
		/// </summary>
		public bool HotItemTracking
		{
			get { return hotItemTracking; }
			set
			{
				hotItemTracking = value;
				if (!value)
					SetHotItem(null);
			}
		}

		public Color HotTrackingColor
		{
			get { return hotTrackingColor; }
			set { hotTrackingColor = value; listView.Invalidate(); }
		}

		/// <summary>
		/// True raises MouseHover once the mouse has rested on the list for HoverTime
		/// milliseconds.
		/// </summary>
		public bool HoverEvents
		{
			get { return hoverEvents; }
			set
			{
				hoverEvents = value;
				if (!value)
					hoverTimer.Stop();
			}
		}

		public int HoverTime
		{
			get { return hoverTime; }
			set { hoverTime = value; }
		}

		/// <summary>
		/// Images drawn before the row text, chosen by OBDELIXListViewItem.ImageIndex.
		/// </summary>
		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; ApplyRowHeight(); }
		}

		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = value; ApplyRowHeight(); }
		}

		public bool ItemWordWrap
		{
			get { return itemWordWrap; }
			set { itemWordWrap = value; listView.Invalidate(); }
		}

		/// <summary>
		/// False keeps rows from being selected and cells from being edited.
		/// </summary>
		public bool Selectable
		{
			get { return selectable; }
			set
			{
				selectable = value;
				if (!value)
				{
					EndEmbeddedEdit(false);
					listView.SelectedItems.Clear();
				}
			}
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

		public bool ShowFocusRect
		{
			get { return showFocusRect; }
			set { showFocusRect = value; listView.Invalidate(); }
		}

		/// <summary>
		/// None leaves the rows in the order added. Otherwise a header click sorts by that column,
		/// a second click on the same column reverses the order. Insertion and merge sort keep
		/// equal rows in their order; quick sort does not.
		/// </summary>
		public OBDELIXListViewSortTypes SortType
		{
			get { return sortType; }
			set { sortType = value; ApplyHeader(); }
		}

		public Color SuperFlatHeaderColor
		{
			get { return superFlatHeaderColor; }
			set { superFlatHeaderColor = value; listView.Invalidate(); }
		}
		#endregion

		#region Control overrides
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			listView.BackColor = this.BackColor;
		}

		protected override void OnBackgroundImageChanged(EventArgs e)
		{
			base.OnBackgroundImageChanged(e);
			ApplyBackground();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (comboEditor != null)
				comboEditor.Font = this.Font;
			ApplyRowHeight();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			listView.Focus();
		}
		#endregion

		#region Embedded editors
		/// <summary>
		/// Closes the open cell editor, if any. With commit the editor's text goes to its cell.
		/// </summary>
		internal void EndEmbeddedEdit(bool commit)
		{
			OBDELIXListViewEmbeddedControl editor = activeEditor;
			if (editor == null)
				return;
			activeEditor = null;
			if (commit && editor.SubItem != null)
				editor.SubItem.Text = editor.ReturnText();
			if (((Control)editor).ContainsFocus)
				listView.Focus();
			editor.Unload();
		}

		private OBDELIXListViewComboBox GetComboEditor()
		{
			if (comboEditor == null)
			{
				comboEditor = new OBDELIXListViewComboBox();
				comboEditor.Font = this.Font;
				this.Controls.Add(comboEditor);
			}
			return comboEditor;
		}

		private void ActivateEditor(OBDELIXListViewEmbeddedControl editor, OBDELIXListViewItem item, int column)
		{
			EndEmbeddedEdit(true);
			if (column >= item.SubItems.Count || !editor.Load(item, item.SubItems[column], this))
				return;
			Control control = (Control)editor;
			Rectangle cell = CellBounds(item.NativeItem, column);
			control.Location = this.PointToClient(listView.PointToScreen(cell.Location));
			control.Width = cell.Width;
			activeEditor = editor;
			control.Visible = true;
			control.BringToFront();
			control.Focus();
		}
		#endregion

		#region Layout helpers
		private void ApplyBorder()
		{
			if (!showBorder)
				listView.BorderStyle = BorderStyle.None;
			else if (controlStyle == OBDELIXListViewControlStyles.SuperFlat)
				listView.BorderStyle = BorderStyle.FixedSingle;
			else
				listView.BorderStyle = BorderStyle.Fixed3D;
		}

		private void ApplyHeader()
		{
			if (!headerVisible || headerHeight <= 0)
				listView.HeaderStyle = ColumnHeaderStyle.None;
			else if (sortType != OBDELIXListViewSortTypes.None)
				listView.HeaderStyle = ColumnHeaderStyle.Clickable;
			else
				listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		}

		private void ApplyGrid()
		{
			// The cells draw their own grid; gridNormal adds the list's lines for the empty area.
			listView.GridLines = (gridTypes == OBDELIXListViewGridTypes.gridNormal && gridLineStyle != OBDELIXListViewGridLineStyles.gridNone);
			listView.Invalidate();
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
			if (imageList != null)
				height = Math.Max(height, imageList.ImageSize.Height);
			height = Math.Min(Math.Max(height, 1), 256);
			if (rowHeightList.ImageSize.Height != height)
				rowHeightList.ImageSize = new Size(1, height);
			listView.SmallImageList = null;
			listView.SmallImageList = rowHeightList;
		}

		private void ApplyBackground()
		{
			listView.BackgroundImage = null;
			if (stretchedImage != null)
			{
				stretchedImage.Dispose();
				stretchedImage = null;
			}
			Image image = this.BackgroundImage;
			Size size = listView.ClientSize;
			if (image != null && backgroundStretchToFit && size.Width > 0 && size.Height > 0)
			{
				stretchedImage = new Bitmap(image, size);
				image = stretchedImage;
			}
			listView.BackgroundImageTiled = !backgroundStretchToFit;
			listView.BackgroundImage = image;
		}

		/// <summary>
		/// Cell rectangle in list coordinates; the row bounds already carry the scroll offset.
		/// </summary>
		private Rectangle CellBounds(ListViewItem row, int column)
		{
			Rectangle bounds = row.Bounds;
			int left = bounds.Left;
			for (int i = 0; i < column; i++)
				left += listView.Columns[i].Width;
			return new Rectangle(left, bounds.Top, listView.Columns[column].Width, bounds.Height);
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
			header.TextAlign = HorizontalAlignmentOf(column.TextAlignment);
			if (header.Width != column.Width)
				header.Width = column.Width;
		}

		private void SetHotItem(ListViewItem row)
		{
			if (row == hotItem)
				return;
			if (hotItem != null && hotItem.ListView == listView)
				listView.Invalidate(hotItem.Bounds);
			hotItem = row;
			if (row != null)
				listView.Invalidate(row.Bounds);
		}

		private static HorizontalAlignment HorizontalAlignmentOf(ContentAlignment alignment)
		{
			int a = (int)alignment;
			if ((a & 0x444) != 0)
				return HorizontalAlignment.Right;
			if ((a & 0x222) != 0)
				return HorizontalAlignment.Center;
			return HorizontalAlignment.Left;
		}

		private static TextFormatFlags TextFlags(ContentAlignment alignment, bool wordWrap)
		{
			TextFormatFlags flags = wordWrap ? TextFormatFlags.WordBreak : (TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			int a = (int)alignment;
			// ContentAlignment keeps one bit per cell of a 3x3 grid: 0x444 is the right column,
			// 0x222 the centre column, 0x070 the middle row and 0x700 the bottom row.
			if ((a & 0x444) != 0)
				flags |= TextFormatFlags.Right;
			else if ((a & 0x222) != 0)
				flags |= TextFormatFlags.HorizontalCenter;
			if ((a & 0x070) != 0)
				flags |= TextFormatFlags.VerticalCenter;
			else if ((a & 0x700) != 0)
				flags |= TextFormatFlags.Bottom;
			return flags;
		}
		#endregion

		#region Drawing
		private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			bool hot = hotColumnTracking && (e.State & ListViewItemStates.Hot) != 0;
			if (hot || controlStyle == OBDELIXListViewControlStyles.SuperFlat)
			{
				using (SolidBrush brush = new SolidBrush(hot ? hotTrackingColor : superFlatHeaderColor))
					e.Graphics.FillRectangle(brush, e.Bounds);
				using (Pen pen = new Pen(gridColor))
				{
					e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
					e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
				}
			}
			else if (controlStyle == OBDELIXListViewControlStyles.XP && System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported && System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(System.Windows.Forms.VisualStyles.VisualStyleElement.Header.Item.Normal))
				new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.Header.Item.Normal).DrawBackground(e.Graphics, e.Bounds);
			else
				e.DrawBackground();

			if (e.ColumnIndex < columns.Count)
			{
				OBDELIXListViewColumn column = columns[e.ColumnIndex];
				Rectangle textBounds = Rectangle.Inflate(e.Bounds, -3, 0);
				TextRenderer.DrawText(e.Graphics, column.Text, listView.Font, textBounds, listView.ForeColor, TextFlags(column.TextAlignment, headerWordWrap));
			}
		}

		private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			Rectangle cell = e.Bounds;
			// The first sub-item reports the bounds of the whole row.
			if (e.ColumnIndex == 0)
				cell.Width = listView.Columns[0].Width;

			bool selected = e.Item.Selected && (listView.FullRowSelect || e.ColumnIndex == 0);
			Color back = Color.Empty;
			Color fore = listView.ForeColor;
			if (selected)
			{
				back = selectionColor;
				fore = selectedTextColor;
			}
			else if (hotItemTracking && e.Item == hotItem)
				back = hotTrackingColor;
			else if (alternatingColors && e.ItemIndex % 2 == 1)
				back = alternateBackground;
			else if (listView.BackgroundImage == null)
				back = listView.BackColor;
			if (!back.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(back))
					e.Graphics.FillRectangle(brush, cell);
			}

			Rectangle textBounds = Rectangle.Inflate(cell, -3, 0);
			OBDELIXListViewItem item = e.Item.Tag as OBDELIXListViewItem;
			if (e.ColumnIndex == 0 && imageList != null && item != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
			{
				int imageWidth = imageList.ImageSize.Width;
				imageList.Draw(e.Graphics, cell.Left + 1, cell.Top + (cell.Height - imageList.ImageSize.Height) / 2, item.ImageIndex);
				textBounds.X += imageWidth + 2;
				textBounds.Width -= imageWidth + 2;
			}
			ContentAlignment alignment = (e.ColumnIndex < columns.Count) ? columns[e.ColumnIndex].TextAlignment : ContentAlignment.MiddleLeft;
			TextRenderer.DrawText(e.Graphics, e.SubItem.Text, listView.Font, textBounds, fore, TextFlags(alignment, itemWordWrap));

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

			if (showFocusRect && e.Item.Focused && listView.Focused && (e.ColumnIndex == 0 || !listView.FullRowSelect))
			{
				Rectangle focus = listView.FullRowSelect ? e.Item.Bounds : cell;
				ControlPaint.DrawFocusRectangle(e.Graphics, focus, fore, back.IsEmpty ? listView.BackColor : back);
			}
		}
		#endregion

		#region List events
		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView.SelectedIndices.Count > 0 && SelectedIndexChanged != null)
				SelectedIndexChanged(this, new ClickEventArgs(listView.SelectedIndices[0]));
		}

		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (!selectable && e.IsSelected)
				e.Item.Selected = false;
		}

		private void listView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			if (!allowColumnResize)
			{
				e.Cancel = true;
				e.NewWidth = listView.Columns[e.ColumnIndex].Width;
			}
		}

		private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			if (e.ColumnIndex < columns.Count && columns[e.ColumnIndex].Width != listView.Columns[e.ColumnIndex].Width)
				columns[e.ColumnIndex].Width = listView.Columns[e.ColumnIndex].Width;
		}

		private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (sortType == OBDELIXListViewSortTypes.None)
				return;
			EndEmbeddedEdit(true);
			if (sortColumn == e.Column && sortDirection == OBDELIXListViewSortDirections.SortAscending)
				sortDirection = OBDELIXListViewSortDirections.SortDescending;
			else
				sortDirection = OBDELIXListViewSortDirections.SortAscending;
			sortColumn = e.Column;
			items.Sort(e.Column, sortDirection, sortType);
		}

		private void listView_MouseUp(object sender, MouseEventArgs e)
		{
			if (!selectable || e.Button != MouseButtons.Left)
				return;
			ListViewItem row = listView.HitTest(e.Location).Item;
			if (row == null)
				return;
			int column = ColumnAt(row, e.X);
			if (column >= 0 && column < columns.Count && columns[column].ActivatedEmbeddedType == OBDELIXListViewActivatedEmbeddedTypes.ComboBox)
				ActivateEditor(GetComboEditor(), (OBDELIXListViewItem)row.Tag, column);
		}

		private void listView_MouseMove(object sender, MouseEventArgs e)
		{
			if (hotItemTracking)
				SetHotItem(listView.HitTest(e.Location).Item);
			if (hoverEvents)
			{
				hoverTimer.Stop();
				hoverTimer.Interval = Math.Max(1, hoverTime);
				hoverTimer.Start();
			}
		}

		private void listView_MouseLeave(object sender, EventArgs e)
		{
			hoverTimer.Stop();
			SetHotItem(null);
		}

		private void listView_Resize(object sender, EventArgs e)
		{
			if (backgroundStretchToFit && this.BackgroundImage != null)
				ApplyBackground();
		}

		private void hoverTimer_Tick(object sender, EventArgs e)
		{
			hoverTimer.Stop();
			OnMouseHover(EventArgs.Empty);
		}

		/// <summary>
		/// Takes the changes columns and rows report through their ChangedEvent to the inner list.
		/// </summary>
		private void ListChanged(object source, OBDELIXListviewChangedEventArgs e)
		{
			if (e.ChangedType == OBDELIXListViewChangedTypes.ColumnChanged)
			{
				int index = columns.IndexOf(e.Column);
				if (index >= 0)
					SyncColumn(index);
				ApplyRowHeight();
			}
			else if (e.ChangedType == OBDELIXListViewChangedTypes.SubItemChanged)
			{
				ListViewItem row = e.Item.NativeItem;
				int cell = e.Item.SubItems.IndexOf(e.SubItem);
				if (row != null && cell >= 0)
				{
					while (row.SubItems.Count <= cell)
						row.SubItems.Add(string.Empty);
					row.SubItems[cell].Text = e.SubItem.Text;
				}
			}
		}
		#endregion

		#region Collections
		/// <summary>
		/// The columns, in display order.
		/// </summary>
		internal class ColumnCollection : IEnumerable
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

			/// <summary>
			/// Appends a column; rows already in the list get an empty cell for it.
			/// </summary>
			public void Add(OBDELIXListViewColumn column)
			{
				list.Add(column);
				owner.listView.Columns.Add(new ColumnHeader());
				owner.SyncColumn(list.Count - 1);
				column.ChangedEvent += new OBDELIXChangedEventHandler(owner.ListChanged);
				foreach (OBDELIXListViewItem item in owner.items)
				{
					while (item.SubItems.Count < list.Count)
					{
						item.SubItems.Add(new OBDELIXListViewSubItem());
						item.NativeItem.SubItems.Add(string.Empty);
					}
				}
				owner.ApplyRowHeight();
			}

			public IEnumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
		}

		/// <summary>
		/// The rows, in display order.
		/// </summary>
		internal class ItemCollection : IEnumerable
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

			internal void Sort(int column, OBDELIXListViewSortDirections direction, OBDELIXListViewSortTypes sortType)
			{
				IComparer comparer = new RowComparer(column, direction);
				if (sortType == OBDELIXListViewSortTypes.QuickSort)
					list.Sort(comparer);
				else
				{
					for (int i = 1; i < list.Count; i++)
					{
						object row = list[i];
						int j = i - 1;
						while (j >= 0 && comparer.Compare(list[j], row) > 0)
						{
							list[j + 1] = list[j];
							j--;
						}
						list[j + 1] = row;
					}
				}
				owner.listView.BeginUpdate();
				owner.listView.Items.Clear();
				foreach (OBDELIXListViewItem item in list)
					owner.listView.Items.Add(item.NativeItem);
				owner.listView.EndUpdate();
			}

			public IEnumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
		}

		private class RowComparer : IComparer
		{
			private int column;
			private OBDELIXListViewSortDirections direction;

			public RowComparer(int column, OBDELIXListViewSortDirections direction)
			{
				this.column = column;
				this.direction = direction;
			}

			public int Compare(object x, object y)
			{
				int result = string.Compare(CellText(x), CellText(y), StringComparison.CurrentCultureIgnoreCase);
				return (direction == OBDELIXListViewSortDirections.SortDescending) ? -result : result;
			}

			private string CellText(object row)
			{
				OBDELIXListViewItem item = (OBDELIXListViewItem)row;
				return (column < item.SubItems.Count) ? item.SubItems[column].Text : string.Empty;
			}
		}
		#endregion
	}
}
