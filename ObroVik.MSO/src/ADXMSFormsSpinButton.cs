/*
 * Wraps a native Forms spin button so .NET code can use it as a component. The base class supplies
 * the native instance as msfControl and reports through IsConnected whether it is attached. Each
 * property reads or writes the native property of the same name by late-bound reflection. When the
 * control is disconnected, a getter returns a fixed default and a setter does nothing. A failing
 * call is reported to Owner.MainModule.DoError and is not thrown. Native notifications arrive
 * through the explicit IMSFormsSpinButtonEvents methods, which forward them to the matching .NET
 * events.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using ObroVik.MSO;

namespace ObroVik.MSO
{
	/// <summary>
	/// Hidden from the toolbox. ClassInterfaceType.None generates no class interface, so COM
	/// clients see only the implemented interfaces. The fixed Guid keeps the COM class identity the
	/// same across builds.
	/// </summary>
	[ToolboxItem(false)]
	[ToolboxBitmapAttribute(typeof(ADXMSFormsSpinButton), "MSFSpinButton.bmp")]
	[ClassInterface(ClassInterfaceType.None), GuidAttribute("E59C3FFE-54BF-4f21-A830-9A4922632703")]
	[DefaultEvent("Change"), DesignerAttribute(typeof(ObroVik.MSO.ADXMSFormsControlDesigner))]
	public sealed class ADXMSFormsSpinButton : ObroVik.MSO.ADXMSFormsControl, ObroVik.MSO.IMSFormsSpinButtonEvents
	{
		/// <summary>
		/// Created by InitializeComponent on both construction paths.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set on the first disposing call; base.Dispose still runs on every call, repeated ones
		/// included.
		/// </summary>
		private bool disposed = false;

		#region Events

		/// <summary>
		/// The events below are raised only from the IMSFormsSpinButtonEvents implementations at
		/// the end of the class. The empty Description leaves the property grid text blank.
		/// </summary>
		[Category("Control"), Description("")]
		public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;
		[Category("Control"), Description("")]
		public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;
		[Category("Control"), Description("")]
		public event System.EventHandler Change;
		[Category("Control"), Description("")]
		public event OBDELIXMsfError_EventHandler Error;
		[Category("Control"), Description("")]
		public event OBDELIXMsfKeyDown_EventHandler KeyDown;
		[Category("Control"), Description("")]
		public event OBDELIXMsfKeyPress_EventHandler KeyPress;
		[Category("Control"), Description("")]
		public event OBDELIXMsfKeyUp_EventHandler KeyUp;
		[Category("Control"), Description("")]
		public event EventHandler SpinUp;
		[Category("Control"), Description("")]
		public event EventHandler SpinDown;
		
		#endregion
		#region Constructors
		public ADXMSFormsSpinButton(System.ComponentModel.IContainer container)
		{
			// Registering with the container comes first, so a null container throws before
			// InitializeComponent runs.
			container.Add(this);
			InitializeComponent();
		}
		public ADXMSFormsSpinButton()
		{
			InitializeComponent();
		}
		#endregion
		#region Help methods

		/// <summary>
		/// Only records disposal; all other cleanup is left to the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && !disposed)
			{
				disposed = true;
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#region Interface implementation

		/// <summary>
		/// The IID of the native spin button's events interface, on which the base class advises this
		/// wrapper.
		/// </summary>
		internal override string GetGUID()
		{
			return "79176FB2-B7F2-11CE-97EF-00AA006D2776";
		}
		/// <summary>
		/// The version-independent ProgID of the native control this wrapper stands for.
		/// </summary>
		internal override string GetVersionIndependentProgID()
		{
			return "Forms.SpinButton";
		}
		#endregion
		#region Properties
		[Browsable(false), Description("")]
		public override OBDELIXNativeMSFControl ControlType
		{
			// A constant, so it is available even before the native control is connected.
			get
			{
				return OBDELIXNativeMSFControl.msfSpinButton;
			}
		}
		/// <summary>
		/// Hidden from the designer and never serialized, because the value lives only in the
		/// connected native control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public int Delay
		{
			get
			{
				try
				{
					// Disconnected: skips the native call and falls through to the default.
					if(this.IsConnected)
						return Convert.ToInt32(msfControl.GetType().InvokeMember("Delay", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					// DoError reports the failure and execution continues to return 0, so a caller
					// cannot tell a failure from a real zero.
					Owner.MainModule.DoError(this, exception);
				}
				return 0;
			}
			set
			{
				try
				{
					// A value set while disconnected is dropped and not remembered for later.
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("Delay", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public int Max
		{
			get
			{
				try
				{
					// Convert.ToInt32 accepts whatever numeric type the native property returns; a
					// floating value is rounded to the nearest integer, for example 2.5 to 2 and
					// 3.5 to 4.
					if(this.IsConnected)
						return Convert.ToInt32(msfControl.GetType().InvokeMember("Max", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
				return 0;
			}
			set
			{
				try
				{
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("Max", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public int Min
		{
			get
			{
				try
				{
					// Same late-bound read as Max; disconnected or failing reads return 0, which
					// may differ from the native default.
					if(this.IsConnected)
						return Convert.ToInt32(msfControl.GetType().InvokeMember("Min", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
				return 0;
			}
			set
			{
				try
				{
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("Min", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public ADXMSFormsOrientation Orientation
		{
			get
			{
				try
				{
					if(this.IsConnected)
						return (ADXMSFormsOrientation)Convert.ToInt32(msfControl.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
				// Disconnected or failing reads report vertical orientation.
				return ADXMSFormsOrientation.foOrientationVertical;
			}
			set
			{
				try
				{
					// The enum is passed boxed, and the native side receives its underlying
					// number.
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public int SmallChange
		{
			get
			{
				try
				{
					// SmallChange follows the same pattern: the native property is read by name,
					// and a disconnected or failing read returns 0.
					if(this.IsConnected)
						return Convert.ToInt32(msfControl.GetType().InvokeMember("SmallChange", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
				return 0;
			}
			set
			{
				try
				{
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("SmallChange", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Description("")]
		public int Value
		{
			get
			{
				try
				{
					// Value is read live from the native control each time, so it reflects spins
					// made by the user.
					if(this.IsConnected)
						return Convert.ToInt32(msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
				return 0;
			}
			set
			{
				try
				{
					// A failed write (for example, one rejected by the native control) goes to
					// DoError and is not thrown to the caller.
					if(this.IsConnected)
						msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, msfControl, new object[]{value});
				}
				catch(Exception exception)
				{
					Owner.MainModule.DoError(this, exception);
				}
			}
		}
		
		#endregion
		#region IMSFormsSpinButtonEvents Members

		/// <summary>
		/// Each event handler below follows one pattern: raise the event only when it has
		/// subscribers, and wrap any exception from a subscriber with OBDELIXExternalException.Wrap
		/// before passing it to DoError, so a failing handler never throws back into the native
		/// event source.
		/// </summary>
		void IMSFormsSpinButtonEvents.BeforeDragOver(object Cancel, object Data, System.Single X, System.Single Y, ObroVik.MSO.OBDELIXDragState DragState, object Effect, System.Int16 Shift) 
		{
			if(this.BeforeDragOver != null)
				try
				{
					// Cancel and Effect are handed over as the objects received, so handlers get
					// whatever the native source passed.
					this.BeforeDragOver(this, Cancel, Data, X, Y, DragState, Effect, Shift);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		void IMSFormsSpinButtonEvents.BeforeDropOrPaste(object Cancel, ObroVik.MSO.OBDELIXAction Action, object Data, System.Single X, System.Single Y, object Effect, System.Int16 Shift) 
		{
			if(this.BeforeDropOrPaste != null)
				try
				{
					this.BeforeDropOrPaste(this, Cancel, Action, Data, X, Y, Effect, Shift);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		/// <summary>
		/// Has no arguments; handlers read Value to learn the new position.
		/// </summary>
		void IMSFormsSpinButtonEvents.Change() 
		{
			if(this.Change != null)
				try
				{
					// EventArgs.Empty is passed because the native notification carries no data.
					this.Change(this, EventArgs.Empty);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		/// <summary>
		/// Forwards errors raised by the native control itself, separate from the exceptions this
		/// wrapper reports through DoError.
		/// </summary>
		void IMSFormsSpinButtonEvents.Error(System.Int16 Number, object Description, System.Int64 SCode, string Source, string HelpFile, System.Int64 HelpContext, object CancelDisplay) 
		{
			if(this.Error != null)
				try
				{
					// A handler that throws here is reported through DoError like any other event.
					this.Error(this, Number, Description, SCode, Source, HelpFile, HelpContext, CancelDisplay);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		void IMSFormsSpinButtonEvents.KeyDown(object KeyCode, System.Int16 Shift) 
		{
			if(this.KeyDown != null)
				try
				{
					this.KeyDown(this, KeyCode, Shift);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		void IMSFormsSpinButtonEvents.KeyPress(object KeyAscii) 
		{
			if(this.KeyPress != null)
				try
				{
					// KeyAscii is forwarded as the same object received.
					this.KeyPress(this, KeyAscii);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		void IMSFormsSpinButtonEvents.KeyUp(object KeyCode, System.Int16 Shift) 
		{
			if(this.KeyUp != null)
				try
				{
					this.KeyUp(this, KeyCode, Shift);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		/// <summary>
		/// SpinUp and SpinDown are raised independently of Change, each from its own native
		/// notification.
		/// </summary>
		void IMSFormsSpinButtonEvents.SpinUp() 
		{
			if(this.SpinUp != null)
				try
				{
					this.SpinUp(this, EventArgs.Empty);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		void IMSFormsSpinButtonEvents.SpinDown() 
		{
			if(this.SpinDown != null)
				try
				{
					// Sender is always this wrapper, never the native control.
					this.SpinDown(this, EventArgs.Empty);
				}
				catch(Exception exception)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exception));
				}
		}
		#endregion
	}
}
