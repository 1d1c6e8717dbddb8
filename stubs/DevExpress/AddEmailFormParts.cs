// Stand-in for the DevExpress XtraGrid (continued): what the add-e-mail form of OutSmart uses
// besides the members in XtraGrid.cs. A column shows its values through its ColumnEdit: a check
// edit as check boxes that the user can tick, an image combo box as the description of the item
// whose value the cell holds; PostEditor saves the value being edited to the data row.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumn
	{
		/// <summary>
		/// The repository item that shows and edits the column's values; null for a text editor.
		/// </summary>
		public RepositoryItem ColumnEdit { get; set; }

		internal DataGridViewColumn CreateGridViewColumn()
		{
			if (ColumnEdit is RepositoryItemCheckEdit)
				return new DataGridViewCheckBoxColumn();
			if (ColumnEdit is RepositoryItemImageComboBox)
				return new ImageComboBoxGridColumn((RepositoryItemImageComboBox)ColumnEdit);
			return new DataGridViewTextBoxColumn();
		}
	}

	/// <summary>
	/// A grid column whose cells show the description of the image combo box item of their value.
	/// </summary>
	internal class ImageComboBoxGridColumn : DataGridViewColumn
	{
		public ImageComboBoxGridColumn(RepositoryItemImageComboBox properties) : base(new ImageComboBoxGridCell())
		{
			Properties = properties;
		}

		public RepositoryItemImageComboBox Properties { get; private set; }
	}

	internal class ImageComboBoxGridCell : DataGridViewTextBoxCell
	{
		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			ImageComboBoxGridColumn column = OwningColumn as ImageComboBoxGridColumn;
			if (column != null)
			{
				foreach (object item in column.Properties.Items)
				{
					ImageComboBoxItem comboItem = item as ImageComboBoxItem;
					if (comboItem != null && Equals(comboItem.Value, value))
						return comboItem.Description;
				}
			}
			return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridView
	{
		/// <summary>
		/// Saves the value of the cell being edited to its data row.
		/// </summary>
		public void PostEditor()
		{
			if (GridControl != null)
				GridControl.Grid.EndEdit();
		}
	}
}
