using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	#region OBDELIXCommandBarDropDownList

	/// <summary>
	/// Command bar drop-down list box object
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
    [Designer(typeof(OBDELIXCommandBarComboBoxDesigner))]
	public sealed class OBDELIXCommandBarDropDownList : OBDELIXCustomCommandBarComboBox
	{

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCommandBarDropDownList instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCommandBarDropDownList.</param>
			public OBDELIXCommandBarDropDownList(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCommandBarDropDownList instance.
			/// </summary>
			public OBDELIXCommandBarDropDownList()
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Releases resources.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected override void Dispose( bool disposing )
			{
				base.Dispose( disposing );
			}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{}
		#endregion

		#region Public Properties
			/// <summary>
			/// Returns or sets the number of lines in a command bar drop-down list box control.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the number of lines in a command bar drop-down list box control.")]
			[DefaultValue(0)]
			public int DropDownLines
			{
				get
				{
					return this.GetDropdownLines();
				}
				set
				{
					// Negative values are ignored by this setter and by the other setters below.
					if(value >= 0)
						this.SetDropdownLines(value);
				}
			}		

			/// <summary>
			/// Returns or sets the width (in pixels) of the list.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the width (in pixels) of the list.")]
			[DefaultValue(100)]
			public int DropDownWidth
			{
				get
				{
					return this.GetDropDownWidth();
				}
				set
				{
					if(value >= 0)
						this.SetDropDownWidth(value);
				}
			}

			/// <summary>
			/// Provides access to the list of items (strings) of the drop-down list box.
			/// </summary>
			[Browsable(true)]
			[Description("Provides access to the list of items (strings) of the drop-down list box.")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 				
			public OBDELIXStringCollection Items
			{
				get
				{
					return this.GetItems();
				}
			}

			/// <summary>
			/// For internal use only.
			/// </summary>
			[Browsable(false)]
			public string this[int index] 
			{
				get
				{ 
					return this.GetItem(index); 
				}
				set 
				   {    
					   this.SetItem(index, value);    
				   } 
			}
			/// <summary>
			/// For internal use only.
			/// </summary>
			[Browsable(false)]
			public int ListCount
			{
				get
				{
					return this.GetListCount();
				}
			}		

			/// <summary>
			/// Returns or sets the number of list items in the drop-down list box that appears above the separator line.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the number of list items in the drop-down list box that appears above the separator line.")]
			[DefaultValue(0)]
			public int ListHeaderCount
			{
				get
				{
					return this.GetListHeaderCount();
				}
				set
				{
					if(value >= 0)
						this.SetListHeaderCount(value);
				}
			}
	
			/// <summary>
			/// Returns or sets the index number of the selected item in the list.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the index number of the selected item in the list.")]
			[DefaultValue(0)]
			public int ListIndex
			{
				get
				{
					return this.GetListIndex();
				}
				set
				{
					if(value >= 0)
						this.SetListIndex(value);
				}
			}

			/// <summary>
			/// The text of the selected item. A drop-down list box cannot be typed into, so the
			/// text is read only; select an item with ListIndex.
			/// </summary>
			[Browsable(false)]
			public string Text
			{
				get
				{
					return this.GetText();
				}
			}
		#endregion

		#region Protected methods
			protected override object GetSupportedTypeControl()
			{
				return MsoControlType.msoControlDropdown;
			}
		#endregion
	}
	#endregion
}
