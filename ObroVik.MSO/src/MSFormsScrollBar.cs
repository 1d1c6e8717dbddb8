using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{

	/// <summary>
	/// <para><see cref="ADXMSFormsScrollBar"/> component represents the Microsoft Forms ScrollBar control that you 
	/// can add to a worksheet on the Visual Studio documents cache grid, to an Excel or other Office 2003 document, 
	/// or to a worksheet on a sheet tab.</para>
	/// <para><see cref="ADXMSFormsScrollBar"/> component is compatible with any COM add-in 
	/// development tool, for example, with Visual Basic 6.0.</para>
	/// </summary>
	[
	DefaultEvent("Change"),
	Guid("8E2A6489-1502-42c8-A335-A06FE23EEFBC"),
	ClassInterface(ClassInterfaceType.None),
	ToolboxBitmap(typeof(ADXMSFormsScrollBar), "MSFScrollBar.bmp"),
	ToolboxItem(false),
	Designer(typeof(ADXMSFormsControlDesigner))
	]
	public sealed class ADXMSFormsScrollBar : ADXMSFormsControl, IMSFormsScrollBarEvents
	{
		private System.ComponentModel.Container components = null;
		private bool disposed = false;

		#region Constructor and destructor
		/// <summary>
		/// Creates a new instance of the ADXMSFormsScrollBar class.
		/// </summary>
		/// <param name="container">Container that will get ownership of this <see cref="ADXMSFormsScrollBar"/> instance. 
		/// Provides functionality for containers.</param>
		public ADXMSFormsScrollBar(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// The container takes ownership before initialization, so disposing the container
			// disposes this wrapper.
			InitializeComponent();
		}
		/// <summary>
		/// Creates a new instance of the ADXMSFormsScrollBar class.
		/// </summary>
		public ADXMSFormsScrollBar()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">Indicates whether you are disposing</param>
		protected override void Dispose(bool disposing)
		{
			// Only the flag is maintained; components is never disposed here, and the base class
			// always gets the call so its own cleanup runs on every path.
			if(disposing && !disposed)
			{
				disposed = true;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ADXMSFormsScrollBar events

		/// <summary>
		/// Occurs when a drag-and-drop operation is in progress.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;

		/// <summary>
		/// Occurs immediately before a drop or paste operation is carried out.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;

		/// <summary>
		/// Occurs when you change the position of the scroll box on a ScrollBar control, either by dragging the box, 
		/// clicking a side of the bar, or clicking an arrow, or by changing the Value property.
		/// </summary>
		[Category("Control"),
		Description("")]
		public new event System.EventHandler Change;

		/// <summary>
		/// Occurs when a user-defined form or class module raising the error itself doesn't handle an error that has 
		/// occurred while using a form or class module control.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfError_EventHandler Error;

		/// <summary>
		/// Occurs when a user presses a key while an object has the focus.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfKeyDown_EventHandler KeyDown;

		/// <summary>
		/// Occurs when a user presses and releases an ANSI key.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfKeyPress_EventHandler KeyPress;

		/// <summary>
		/// Occurs when a user releases a key while an object has the focus.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event OBDELIXMsfKeyUp_EventHandler KeyUp;

		/// <summary>
		/// Occurs after you scroll the scroll box on a ScrollBar control to a new position.
		/// </summary>
		[Category("Control"),
		Description("")]
		public event System.EventHandler Scroll;
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required by the Forms Designer for Visual Studio
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Control members

		/// <summary>
		/// The IID of the native scroll bar's events interface, on which the base class advises this
		/// wrapper.
		/// </summary>
		internal override string GetGUID()
		{
			return "7B020EC2-AF6C-11CE-9F46-00AA00574A4F";
		}
		/// <summary>
		/// Version-independent ProgID of the native scroll bar.
		/// </summary>
		internal override string GetVersionIndependentProgID()
		{
			return "Forms.ScrollBar";
		}

		/// <summary>
		/// Returns the type of the MSForms control.
		/// </summary>
		[Browsable(false),
		Description("")]
		public override OBDELIXNativeMSFControl ControlType
		{
			get
			{
				return OBDELIXNativeMSFControl.msfScrollBar;
			}
		}

		/// <summary>
		/// Sets or returns the minimum delay in milliseconds between generation of Scroll events.
		/// </summary>	
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int Delay
		{
			get
			{
				try
				{
					// Every property read goes through late-bound reflection on the live control,
					// so each read is a cross-boundary COM call; cache the value locally if it is
					// read in a loop.
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("Delay", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					// Failures are reported to the add-in and swallowed rather than rethrown, so
					// callers never see an exception from these accessors and must rely on the
					// add-in's error handling.
					this.Owner.MainModule.DoError(this, exc);
				}

				// Returned both when the wrapper is not connected and when the call failed, so a
				// zero here cannot tell an unconnected control from a real delay of zero.
				return 0;
			}
			set
			{
				try
				{
					// Assignments made while not connected are dropped, not stored; they are not
					// replayed once the control connects, so set properties only after IsConnected
					// becomes true.
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("Delay", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns the amount the scroll box moves when the user clicks the scroll bar on either side of the scroll box.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int LargeChange
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("LargeChange", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				return 0;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("LargeChange", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns the highest value that can be assigned to the scrollbar's Value property.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int Max
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("Max", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				// Max and Min both fall back to zero when not connected, which reads as an empty
				// range of 0..0.
				return 0;
			}
			set
			{
				try
				{
					// Max and Min are sent as separate calls, so the control sees each new limit
					// on its own; Value may be adjusted by the control between the two
					// assignments.
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("Max", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns the lowest value that can be assigned to the scrollbar's Value property.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int Min
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("Min", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				return 0;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("Min", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns the orientation of the arrows on opposite ends of the scroll bar.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public ADXMSFormsOrientation Orientation
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return (ADXMSFormsOrientation) Convert.ToInt32(this.msfControl.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				// The disconnected or failed fallback is the vertical orientation, unlike the
				// numeric properties, which fall back to zero.
				return ADXMSFormsOrientation.foOrientationVertical;
			}
			set
			{
				try
				{
					// The enum is passed boxed as is, so its numeric values must match the ones
					// the control expects; the getter relies on the same mapping when it casts
					// back.
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns a value that indicates whether the scroll thumb resizes in proportion to the ratio of visible data.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public bool ProportionalThumb
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("ProportionalThumb", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				// False is also what a failed or disconnected read yields, so it does not prove
				// the thumb is non-proportional.
				return false;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("ProportionalThumb", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns the amount the scroll box moves when the user clicks one of the arrows.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int SmallChange
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("SmallChange", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				return 0;
			}
			set
			{
				try
				{
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("SmallChange", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}

		/// <summary>
		/// Sets or returns a value indicating the relative position of the scroll box on a ScrollBar control.
		/// </summary>		
		[Browsable(false),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
		Description("")]
		public int Value
		{
			get
			{
				try
				{
					if (this.IsConnected)
						return Convert.ToInt32(this.msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}

				// Zero may lie outside Min..Max, so callers clamping against the limits should
				// check IsConnected first.
				return 0;
			}
			set
			{
				try
				{
					// Setting Value on the live control can raise Change back through this wrapper
					// while the setter is still running, so Change handlers must not assume the
					// assignment has returned.
					if (this.IsConnected)
						this.msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
				}
				catch(Exception exc)
				{
					this.Owner.MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region IMSFormsScrollBarEvents impl
		/// <summary>
		/// Called by the native control; every interface handler follows the same pattern: skip
		/// when no subscriber, and route a handler's exception to the add-in wrapped as external so
		/// it never propagates back into the control.
		/// </summary>
		void IMSFormsScrollBarEvents.BeforeDragOver(object Cancel, object Data, float X, float Y, OBDELIXDragState DragState, object Effect, short Shift)
		{
			if (this.BeforeDragOver != null)
			{
				try
				{
					// Cancel and Effect are passed as raw objects so a handler can change them in
					// place and the control sees the result.
					this.BeforeDragOver(this, Cancel, Data, X, Y, DragState, Effect, Shift);
				}
				catch (Exception exc)
				{
					// The explicit return changes nothing here, because the method ends after the
					// catch anyway.
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.BeforeDropOrPaste(object Cancel, OBDELIXAction Action, object Data, float X, float Y, object Effect, short Shift)
		{
			if (this.BeforeDropOrPaste != null)
			{
				try
				{
					this.BeforeDropOrPaste(this, Cancel, Action, Data, X, Y, Effect, Shift);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.Change()
		{
			if (this.Change != null)
			{
				try
				{
					// Change and Scroll carry no data from the control, so the empty EventArgs
					// instance is shared.
					this.Change(this, System.EventArgs.Empty);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		/// <summary>
		/// Raised by the control itself; a handler failure here is reported the same way as any
		/// other and does not trigger this event again.
		/// </summary>
		void IMSFormsScrollBarEvents.Error(short Number, object Description, long SCode, string Source, string HelpFile, long HelpContext, object CancelDisplay)
		{
			if (this.Error != null)
			{
				try
				{
					// CancelDisplay is passed through as an object so a handler can suppress the
					// control's own error display.
					this.Error(this, Number, Description, SCode, Source, HelpFile, HelpContext, CancelDisplay);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.KeyDown(object keyCode, short Shift)
		{
			if (this.KeyDown != null)
			{
				try
				{
					this.KeyDown(this, keyCode, Shift);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.KeyPress(object keyAscii)
		{
			if (this.KeyPress != null)
			{
				try
				{
					// keyAscii is an object so a handler can replace or clear the character before
					// the control uses it.
					this.KeyPress(this, keyAscii);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.KeyUp(object keyCode, short Shift)
		{
			if (this.KeyUp != null)
			{
				try
				{
					this.KeyUp(this, keyCode, Shift);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}

		void IMSFormsScrollBarEvents.Scroll()
		{
			if (this.Scroll != null)
			{
				try
				{
					this.Scroll(this, System.EventArgs.Empty);
				}
				catch (Exception exc)
				{
					this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					return;
				}
			}
		}
		#endregion
	}
}
