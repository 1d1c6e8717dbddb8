using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	#region OBDELIXCommandBarEdit

	/// <summary>
	/// Command bar edit box object
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
    [Designer(typeof(OBDELIXCommandBarComboBoxDesigner))]
	public sealed class OBDELIXCommandBarEdit : OBDELIXCustomCommandBarComboBox
	{
		#region Private Fields
			/// <summary>
			/// The text set on the component, kept so it can be written to the edit box when it
			/// is connected.
			/// </summary>
			private string text = string.Empty;
		#endregion

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCommandBarEdit instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCommandBarEdit.</param>
			public OBDELIXCommandBarEdit(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCommandBarEdit instance.
			/// </summary>
			public OBDELIXCommandBarEdit()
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
			/// The text of the edit box.
			/// </summary>
			[Browsable(true)]
			[Description("The text of the edit box.")]
		    [DefaultValue("")]
			public string Text
			{
				get
				{
					return this.GetText();
				}
				set
				{
					this.SetText(value);
				}
			}
		#endregion

		#region Protected methods
			protected override void SetText(string value)
			{
				base.SetText(value);
				text = value;
			}

			protected override object GetSupportedTypeControl()
			{
				return MsoControlType.msoControlEdit;
			}

			/// <summary>
			/// Refreshes the Control object and writes the stored text to the edit box.
			/// You should send the @AddinModule object as a parameter to the UpdateControlObj method.
			/// </summary>
			/// <param name="addinModule">The add-in module to which the current edit box belongs.</param>
			public override void UpdateControlObj(OBDELIXAddinModule addinModule)
			{
				base.UpdateControlObj(addinModule);
				// An empty text is skipped, so the host keeps what the user typed.
				if(IsConnected && text != string.Empty)
					base.SetText(text);
			}
		#endregion
	}
	#endregion
}
