using System.Windows.Forms;

namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using Microsoft.Office.Core;
	#endregion Using directives

	/// <summary>
	///   Advanced command bar controls
	/// </summary>
	[ComVisible(false)]
	[DesignerAttribute(typeof(OBDELIXCommandBarAdvancedControlDesigner))]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public sealed class OBDELIXCommandBarAdvancedControl : OBDELIXCommandBarControl
	{
		#region Add-in Express code here
		private bool disposed = false;

		private OBDELIXAbstractControlAdapter controlAdapter = null;
		private Control control = null;
		#endregion Add-in Express code here

		/// <summary>
		///   The OBDELIXCommandBarAdvancedControl class constructor.
		/// </summary>
		/// <param name="container">
		///   Add-in Express command bar control container.
		/// </param>
		public OBDELIXCommandBarAdvancedControl(System.ComponentModel.IContainer container) : base(container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary>
		///   The OBDELIXCommandBarAdvancedControl class constructor.
		/// </summary>
		public OBDELIXCommandBarAdvancedControl()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && !disposed)
			{
				disposed = true;

				#region Add-in Express code here
				// The adapter is disposed here. Base cleanup then releases the COM control.
				if (controlAdapter != null)
					controlAdapter.Dispose();
				#endregion Add-in Express code here
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
		#region Add-in Express code here

		#region OBDELIXCommandBarControl Overrided Members
		internal override OBDELIXAddinModule AddinModule
		{
			get
			{
				return base.AddinModule;
			}
			set
			{
				base.AddinModule = value;
			}
		}

		/// <summary>
		///   This method returns the control type object: MSOControlType.msoControlCustom.
		/// </summary>
		protected override object GetSupportedTypeControl()
		{ 
			return MsoControlType.msoControlCustom;
		}
		#endregion OBDELIXCommandBarControl Overrided Members
		#region Overrided Commonly Used Members
		/// <summary>
		///   Indicates whether a command bar control is built-in (Overrided).
		/// </summary>
		[Browsable(false)]
		public override bool BuiltIn
		{
			get{ return false;}
		}
		/// <summary>
		///   Returns or sets the caption text for a command bar control (Overrided).
		/// </summary>
		[Browsable(false)]
		public override string Caption
		{
			get{ return string.Empty;}
			set{}
		}
		/// <summary>
		///   Returns or sets the Help context Id number for the Help topic to
		///   be displayed. Applies only to command bar controls (Overrided). 
		/// </summary>
		[Browsable(false)]
		public override int HelpContextID
		{
			get{ return 0;}
			set{}
		}
		/// <summary>
		///   Returns or sets a file name for the Help topic (Overrided).
		/// </summary>
		[Browsable(false)]
		public override string HelpFile
		{
			get{ return string.Empty;}
			set{}
		}
		/// <summary>
		///   Returns a constant describing the OLE usage of a control (Overrided).
		/// </summary>
		[Browsable(false)]
		public override object OLEUsage
		{
			get {return MsoControlOLEUsage.msoControlOLEUsageNeither;}
			set {}
		}
		/// <summary>
		///   The macro to run when the user clicks the command bar control  (Overrided).
		/// </summary>
		[Browsable(false)]
		public override string OnAction
		{
			get {return string.Empty;}
			set {}
		}
		/// <summary>
		///   Returns or sets the text displayed in a command bar control's ToolTip  (Overrided).
		/// </summary>
		[Browsable(false)]
		public override string TooltipText
		{
			get {return string.Empty;}
			set {}
		}
		#endregion Overrided Commonly Used Members
		
		#region OBDELIXCommandBarControl Members
		/// <summary>
		///   Applies the stored settings to the connected command bar control.
		/// </summary>
		public override void UpdateControlObj(OBDELIXAddinModule addinModule)
		{

			if (addinModule != null)
			{
				this.AddinModule = addinModule;

				// The adapter is created only once per instance, the first time a module that has
				// an adapter class is supplied.
				if ((this.AddinModule.ControlAdapterClass != null) && (this.controlAdapter == null))
					if (this.AddinModule.ControlAdapterClass != null)
					{
						Type ctrAdapt = this.AddinModule.ControlAdapterClass;
						// The adapter class needs a public constructor that takes this control
						// type. Without one, GetConstructor returns null and Invoke throws.
						ConstructorInfo dynamName = ctrAdapt.GetConstructor(new Type[] {this.GetType()});

						this.controlAdapter = dynamName.Invoke(new object[] {this}) as OBDELIXAbstractControlAdapter;
					}
			}
			
			// A new host instance is created only when none is live. This uses _IsConnected so
			// that a stale object is replaced rather than re-bound.
			if ((this.ControlAdapter != null) && (!this._IsConnected))
				this.ControlObj = this.ControlAdapter.DoCreateInstance();

			this.UpdateOfficeTag();

			if (this.IsConnected)
			{
				this.BeginGroup = this._BeginGroup;
				if (this.Caption != string.Empty) this.Caption = this._Caption;
				
				if (this._DescriptionText != string.Empty) this.DescriptionText = this._DescriptionText;
				this.Enabled = this._Enabled;

				this.HelpContextID = this._HelpContextID;
				if (this.HelpFile != string.Empty) this.HelpFile = this._HelpFile;

				if (this._Parameter != string.Empty) this.Parameter = this._Parameter;
				this.Priority = this._Priority;

				if (this.TooltipText != string.Empty) this.TooltipText = this._TooltipText;
				this.Visible = this._Visible;
			}

		}
	
		#endregion OBDELIXCommandBarControl Members

		#region OBDELIXCommandBarAdvancedControl Members

		/// <summary>
		/// Returns control's Adapter
		/// </summary>
		[Browsable(false)]
		public OBDELIXAbstractControlAdapter ControlAdapter
		{
			get
			{
				return this.controlAdapter;
			}
		}

		/// <summary>
		///   Retrieves the windows forms control that is currently being displayed in a host application
		///   off the screen. 
		/// </summary>
		[Browsable(false)]
		public Control ActiveInstance
		{
			get
			{
				if (controlAdapter != null)
					return controlAdapter.DoGetActiveInstance() as Control;
				else
					return null;
			}
		}

		/// <summary>
		/// Represents a Windows forms control displayed in a command bar
		/// </summary>
		public Control Control 
		{
			get{
				return this.control;
			}
			set { 
				this.control = value;
				if (this.control != null)
				{
					if (DesignMode)
					{
						// This applies only at design time. Sizes above 600 by 480 trigger a
						// warning, but the control is still accepted.
						if (this.control.Width > 600 || this.control.Height > 480)
						{
							MessageBox.Show("The size of the control is more than 600x480. It may be displayed incorrectly.", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else if (this.controlAdapter != null)
					{
						// At run time, assigning a control creates the host instance through the
						// adapter, if there is one. The tag is then written so the instance can be
						// found again.
						this.ControlObj = this.controlAdapter.DoCreateInstance();

						this.UpdateOfficeTag();
					}
				}

			}
		}
		#endregion OBDELIXCommandBarAdvancedControl Members
		#endregion Add-in Express code here
	}
}
