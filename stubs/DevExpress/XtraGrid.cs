// Stand-in for the DevExpress XtraGrid, which no registry serves: a grid control with one grid
// view over a WinForms DataGridView. The view shows a bound DataTable's rows through a DataView
// sorted by its SortInfo, with its visible columns in VisibleIndex order; row handles are indexes
// into that sorted view, and the focused row is the selected one. The grid's DoubleClick and
// ContextMenu are those of the DataGridView inside.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
	public enum ColumnSortOrder
	{
		None,
		Ascending,
		Descending,
	}
}

namespace DevExpress.XtraGrid
{
	public class GridControl : Control, ISupportInitialize
	{
		private DataGridView grid = new DataGridView();
		private BaseView mainView;
		private object dataSource;
		private int initCount;

		public GridControl()
		{
			grid.Dock = DockStyle.Fill;
			grid.BackgroundColor = System.Drawing.SystemColors.Window;
			grid.AutoGenerateColumns = false;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.MultiSelect = false;
			grid.DoubleClick += new EventHandler(grid_DoubleClick);
			Controls.Add(grid);
		}

		protected override System.Drawing.Size DefaultSize
		{
			get { return new System.Drawing.Size(400, 200); }
		}

		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		internal DataGridView Grid
		{
			get { return grid; }
		}

		public bool IsLoading
		{
			get { return initCount > 0; }
		}

		/// <summary>
		/// The view that shows the data.
		/// </summary>
		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				mainView.GridControl = this;
				mainView.Populate();
			}
		}

		/// <summary>
		/// The data shown: a DataTable, or null for none.
		/// </summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				if (mainView != null)
					mainView.Populate();
			}
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0 && --initCount == 0 && mainView != null)
				mainView.Populate();
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			grid.ContextMenu = ContextMenu;
			base.OnContextMenuChanged(e);
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick(e);
		}
	}

	/// <summary>
	/// The grid's record navigator; the stand-in shows none.
	/// </summary>
	public class ControlNavigator
	{
		public string Name { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public abstract class BaseView : Component, ISupportInitialize
	{
		private int initCount;

		public string Name { get; set; }
		public GridControl GridControl { get; set; }

		public bool IsLoading
		{
			get { return initCount > 0 || GridControl == null || GridControl.IsLoading; }
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0 && --initCount == 0)
				Populate();
		}

		/// <summary>
		/// Shows the grid control's data, once neither is being initialised.
		/// </summary>
		internal abstract void Populate();
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle
	{
		None,
		CellFocus,
		RowFocus,
		RowFullFocus,
	}

	public class GridOptionsCustomization
	{
		public bool AllowFilter { get; set; } = true;
	}

	public class GridOptionsSelection
	{
		/// <summary>
		/// True to mark the focused cell on its own; false selects whole rows.
		/// </summary>
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}

	public class GridOptionsView
	{
		public bool ShowDetailButtons { get; set; } = true;
		public bool ShowFilterPanel { get; set; } = true;
		public bool ShowGroupPanel { get; set; } = true;

		/// <summary>
		/// Shows the row indicator (row headers).
		/// </summary>
		public bool ShowIndicator { get; set; } = true;
	}

	public partial class GridView : BaseView
	{
		private DataView rows;
		private int focusedRowHandle = -1;
		private bool columnsChanged = true;

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
		}

		public GridColumnCollection Columns { get; private set; }
		public GridColumnSortInfoCollection SortInfo { get; private set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();

		public int RowCount
		{
			get { return rows == null ? 0 : rows.Count; }
		}

		/// <summary>
		/// The selected rows: the focused one, or none when the view is empty.
		/// </summary>
		public int[] GetSelectedRows()
		{
			if (focusedRowHandle < 0 || focusedRowHandle >= RowCount)
				return new int[0];
			return new int[] { focusedRowHandle };
		}

		/// <summary>
		/// The data row shown at a row handle, or null for a handle with no row.
		/// </summary>
		public DataRow GetDataRow(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= RowCount)
				return null;
			return rows[rowHandle].Row;
		}

		internal void OnColumnsChanged()
		{
			columnsChanged = true;
			Populate();
		}

		internal override void Populate()
		{
			if (IsLoading || GridControl.MainView != this)
				return;
			DataGridView grid = GridControl.Grid;
			grid.CurrentCellChanged -= new EventHandler(grid_CurrentCellChanged);
			grid.DataSource = null;
			if (columnsChanged)
			{
				grid.Columns.Clear();
				LayoutColumns(grid);
				columnsChanged = false;
			}

			DataTable table = GridControl.DataSource as DataTable;
			rows = table == null ? null : new DataView(table, null, SortExpression(), DataViewRowState.CurrentRows);
			grid.DataSource = rows;
			focusedRowHandle = RowCount > 0 ? 0 : -1;
			grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
		}

		/// <summary>
		/// Shows the visible columns in VisibleIndex order.
		/// </summary>
		private void LayoutColumns(DataGridView grid)
		{
			foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
			{
				DataGridViewColumn gridColumn = column.CreateGridViewColumn();
				gridColumn.Name = column.Name;
				gridColumn.HeaderText = column.Caption;
				gridColumn.DataPropertyName = column.FieldName;
				gridColumn.Width = column.Width;
				gridColumn.ReadOnly = column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit;
				grid.Columns.Add(gridColumn);
			}
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			grid.SelectionMode = OptionsSelection.EnableAppearanceFocusedCell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
		}

		private string SortExpression()
		{
			return String.Join(", ", SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None)
				.Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			DataGridViewCell cell = GridControl.Grid.CurrentCell;
			if (cell != null)
				focusedRowHandle = cell.RowIndex;
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
	}

	public partial class GridColumn
	{
		public string Name { get; set; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}

		public GridColumn Column { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
	}

	/// <summary>
	/// A view's columns; a change shows in the view.
	/// </summary>
	public class GridColumnCollection : Collection<GridColumn>
	{
		private GridView view;

		internal GridColumnCollection(GridView view)
		{
			this.view = view;
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn column in columns)
				Add(column);
		}

		protected override void InsertItem(int index, GridColumn item)
		{
			base.InsertItem(index, item);
			view.OnColumnsChanged();
		}
	}

	/// <summary>
	/// A view's sort columns; a change shows in the view.
	/// </summary>
	public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
	{
		private GridView view;

		internal GridColumnSortInfoCollection(GridView view)
		{
			this.view = view;
		}

		public void AddRange(GridColumnSortInfo[] sortInfos)
		{
			foreach (GridColumnSortInfo sortInfo in sortInfos)
				Add(sortInfo);
		}

		protected override void InsertItem(int index, GridColumnSortInfo item)
		{
			base.InsertItem(index, item);
			view.Populate();
		}
	}
}

namespace DevExpress.XtraGrid.Repository
{
	// The forms import this namespace but use none of its types; this keeps the namespace.
	internal static class NamespaceDoc
	{
	}
}

namespace DevExpress.XtraGrid.Views.Card
{
	// The forms import this namespace but use none of its types; this keeps the namespace.
	internal static class NamespaceDoc
	{
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	// The forms import this namespace but use none of its types; this keeps the namespace.
	internal static class NamespaceDoc
	{
	}
}
