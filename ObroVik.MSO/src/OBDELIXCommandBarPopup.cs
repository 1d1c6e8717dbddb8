namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///  Command bar popup object: a menu that holds its own controls.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
	public sealed class OBDELIXCommandBarPopup : OBDELIXCommandBarControl
	{
		#region Private Fields
			private ICommandBarPopup		popup = null;
			private OBDELIXBaseControlCollection	controls = null;
		#endregion

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCommandBarPopup instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCommandBarPopup.</param>
			public OBDELIXCommandBarPopup(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCommandBarPopup object instance.
			/// </summary>
			public OBDELIXCommandBarPopup()
			{			
				InitializeComponent();
			}

			/// <summary>
			///  Overrides the Component.Dispose method.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected override void Dispose(bool disposing) 
			{
				base.Dispose(disposing);
			}
		#endregion

		#region Component Designer generated code
	
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				controls = new OBDELIXBaseControlCollection(this);
			}
		#endregion

		#region Public Properties
			/// <summary>
			/// The controls of the popup.
			/// </summary>
			[Browsable(true)]
			[Description("The controls of the popup.")]
			[Editor(typeof(OBDELIXCommandBarPopupControlCollectionEditor), typeof(UITypeEditor))]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
			public OBDELIXBaseControlCollection Controls
			{
				get
				{
					return controls;
				}
			}

			/// <summary>
			/// Returns or sets the underlying object defined for the collection's items.
			/// </summary>
			[Browsable(false)]
			[DefaultValue(null)]
			public override object ControlObj
			{
				get
				{
					return popup;
				}
				set
				{
					Connect(value);
				}
			}

			/// <summary>
			/// Determines whether the popup is a temporary one. The controls of a temporary
			/// popup are temporary too.
			/// </summary>
			[Browsable(true)]
			[Description("Determines if a control is temporary.")]
			[DefaultValue(false)]
			public override bool Temporary
			{
				get
				{
					return base.Temporary;
				}
				// Re-applying each child's value runs its owner check against the new setting.
				set
				{
					base.Temporary = value;
					for (int i = 0; i < controls.Count; i++)
						controls[i].Temporary = controls[i].Temporary;
				}
			}
		#endregion

		#region Protected methods

			protected override void Connect(object popup) 
			{	
				base.Connect(popup);	
				this.popup = popup as ICommandBarPopup;
				if (this.popup != null)
					isConnectedControl = true;
			}

			protected override OBDELIXBaseControlCollection GetSubCollection()
			{
				return controls;
			}

			protected override object GetSupportedTypeControl()
			{
				return MsoControlType.msoControlPopup;
			}
		#endregion
	}
}
