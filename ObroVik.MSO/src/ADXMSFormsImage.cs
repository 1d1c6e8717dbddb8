/*
 * Exposes a native MSForms Image control to .NET code as a component, relaying properties and
 * events across late binding. Each property reads or writes the same-named member of msfControl
 * with reflection's InvokeMember, and only while IsConnected is true; otherwise a read returns a
 * fixed default and a write does nothing. Exceptions are handed to Owner.MainModule.DoError and
 * swallowed, so a failed read also yields the default. Native events arrive through the explicit
 * IMSFormsImageEvents methods, which pass their arguments on to the matching .NET event. Picture
 * converts between GDI+ bitmaps and OLE StdPicture objects.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;
using stdole;

namespace ObroVik.MSO
{
	/// <summary>
	/// MSForms Image.
	/// </summary>
	/// <example> Adding a control at run time:
	/// <code>
	/// ADXMSFormsImage msfImage;
	/// private void OBDELIXBeforeShowControl1_ShowControl(object sender, ref bool Cancel)
	/// {
	///    msfImage = new ADXMSFormsImage(this.components);
	///    this.ADXMSFormsControlsManager1.Controls.Add(msfImage);
	///    this.OBDELIXCommandBarPopup1.Controls.Add(msfImage);
	///	   msfImage.DblClick += new ObroVik.MSO.OBDELIXMsfDblClick_EventHandler(msfImage_DblClick);
	/// }
	/// private void msfImage_DblClick(object sender, ref object Cancel)
	/// {
	///    System.Windows.Forms.MessageBox.Show("Hello!");
	/// }
	/// </code>
	/// </example>
	[ToolboxItem(false)]
	[DefaultEvent("Click")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("AD5980F1-CAD1-4874-911D-3D950FDB76E0")]
	[ToolboxBitmap(typeof(ADXMSFormsImage), "MSFImage.bmp")]
	[Designer(typeof(ADXMSFormsControlDesigner))]
	public sealed class ADXMSFormsImage :
		ADXMSFormsControl, IMSFormsImageEvents
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set on the first Dispose(true); only Dispose reads it, and it does not stop base.Dispose
		/// from running again.
		/// </summary>
		private bool disposed = false;

		/// <exclude/>
		public ADXMSFormsImage(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Runs after container.Add(this), which has the container dispose this component along
			// with itself; a null container throws there, before this call.
			InitializeComponent();
		}

		/// <exclude/>
		public ADXMSFormsImage() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <exclude/>
		protected override void Dispose(bool disposing)
		{
			// Only the first disposing call flips the flag; a call with disposing false leaves it
			// unchanged.
			if (disposing && !disposed)
			{
				disposed = true;
			}
			base.Dispose(disposing); //do not change
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// The IID of the native image's events interface, on which the base class advises this
		/// wrapper.
		/// </summary>
		internal override string GetGUID()
		{
			return "4C5992A5-6926-101B-9992-00000B65C6F9";
		}
		/// <summary>
		/// Overrides the base class's ProgID hook with the version-independent ProgID of the
		/// MSForms Image class.
		/// </summary>
		internal override string GetVersionIndependentProgID()
		{
			return "Forms.Image";
		}

		/// <exclude/>
		[Description("")]
		[Browsable(false)]
		public override OBDELIXNativeMSFControl ControlType
		{
			// A constant identifying this wrapper as the Image kind, whether or not it is
			// connected.
			get { return OBDELIXNativeMSFControl.msfImage; }
		}

		/// <exclude/>
		[Description("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AutoSize
		{

			get
			{
				try
				{
					// Without a live native control the getter skips the call and returns the
					// default below.
					if(this.IsConnected)  
					{
						// GetProperty late-binds through the COM object's dispatch interface;
						// Convert.ToBoolean accepts a bool or a number, treating any nonzero
						// number as true.
						return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					// Reports the failure, then falls through to the default rather than
					// rethrowing.
					this.Owner.MainModule.DoError(this, ex);
				}
				return false;
			}
			set
			{
				try
				{
					// A write on a disconnected control is dropped without any error report.
					if(this.IsConnected) 
					{
						// InvokeMember takes setter arguments as an array, so the value is boxed
						// into a one-element array.
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsBackStyle BackStyle
		{
			get
			{
				try
				{
					if(this.IsConnected)  
					{
						// The Int32 result is cast straight to the enum, so a number the enum does
						// not define still comes back without error.
						return (ADXMSFormsBackStyle) System.Convert.ToInt32(msfControl.GetType().InvokeMember("BackStyle", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Default for a disconnected control or a failed read.
				return ADXMSFormsBackStyle.fbsBackStyleTransparent;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("BackStyle", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("")]
		public Color BorderColor
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						// MSForms holds colours as OLE_COLOR values with red in the low byte,
						// so 255 reads back as red (255, 0, 0) and 0x00FF00 as green (0, 255, 0).
						return ColorTranslator.FromOle(System.Convert.ToInt32(msfControl.GetType().InvokeMember("BorderColor", System.Reflection.BindingFlags.GetProperty, null, msfControl, null)));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Returned when not connected or when the read fails, so a caller cannot tell this
				// from a stored silver border.
				return Color.Silver;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						// ToOle drops the alpha channel, so a translucent colour is stored fully
						// opaque; Color.Red is written as 255.
						object[] mParam = new object[] {ColorTranslator.ToOle(value)};
						msfControl.GetType().InvokeMember("BorderColor", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[Description("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ADXMSFormsBorderStyle BorderStyle
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						return (ADXMSFormsBorderStyle) System.Convert.ToInt32(msfControl.GetType().InvokeMember("BorderStyle", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Fallback for a disconnected control or a failed read.
				return ADXMSFormsBorderStyle.fbsBorderStyleNone;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("BorderStyle", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}
        
		/// <exclude/>
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Image Picture
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						// The as-cast yields null when the control returns no picture or an object
						// of another type, and the check below then skips conversion.
						object stdPic = msfControl.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.GetProperty, null, msfControl, null) as StdPicture;
						if (stdPic is StdPicture)
						{
							StdPicture pict = stdPic as StdPicture;
							// Handle is an integer OLE handle widened to IntPtr; FromHbitmap
							// builds a new GDI+ Bitmap from that HBITMAP.
							return Image.FromHbitmap(new IntPtr(pict.Handle));
						}
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Null means not connected, no picture set, or a failed read.
				return null;
			}
			set
			{
				try
				{
                    if (this.IsConnected)
                    {
                        // The cast needs a Bitmap: a null value or another Image subclass throws
                        // here and ends in the catch with the control unchanged; GetHbitmap
                        // returns a new GDI bitmap handle.
                        IntPtr handle = ((Bitmap)value).GetHbitmap();
                        StdPicture pict = null;
                        Win32.PICTDESC m;
                        m = new Win32.PICTDESC();
                        m.cbSizeOfStruct = 20;
                        // Type 1 is PICTYPE_BITMAP in the OLE headers, telling
                        // OleCreatePictureIndirect that handle1 holds an HBITMAP.
                        m.picType = 1;
                        m.handle1 = handle.ToInt32();
                        m.handle2 = IntPtr.Zero.ToInt32();
                        m.handle3 = IntPtr.Zero.ToInt32();                        
						// The picture object is requested under the interface GUID of the
						// StdPicture interop type.
						Guid IID_IDispatch = typeof(StdPicture).GUID;
						// Passing false as fOwn leaves the HBITMAP owned by the caller, so
						// releasing the picture object does not delete it.
						Win32.OleCreatePictureIndirect(ref m,  ref IID_IDispatch, false, ref pict);
                        // pict stays null if the call produces no object, and the control's
                        // Picture is then left as it was.
                        if (pict != null)
                        {
                            object[] mParam = new object[] { pict };
                            // The new StdPicture is written as the Picture value through the same
                            // late-bound setter path as the other properties.
                            msfControl.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
                        }
                    }
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[Description("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ADXMSFormsPictureAlignment PictureAlignment
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						return (ADXMSFormsPictureAlignment) System.Convert.ToInt32(msfControl.GetType().InvokeMember("PictureAlignment", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// TopLeft fallback for a disconnected control or a failed read.
				return ADXMSFormsPictureAlignment.fpaPictureAlignmentTopLeft;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("PictureAlignment", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[Description("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ADXMSFormsPictureSizeMode PictureSizeMode
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						return (ADXMSFormsPictureSizeMode) System.Convert.ToInt32(msfControl.GetType().InvokeMember("PictureSizeMode", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Clip fallback, following the same pattern as the other enum properties.
				return ADXMSFormsPictureSizeMode.fpsmPictureSizeModeClip;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("PictureSizeMode", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool PictureTiling
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("PictureTiling", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// False when disconnected or when the read fails.
				return false;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("PictureTiling", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <exclude/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		[Browsable(false)]
		public ADXMSFormsButtonEffect SpecialEffect
		{

			get
			{
				try
				{
					if(this.IsConnected)  
					{
						return (ADXMSFormsButtonEffect) System.Convert.ToInt32(msfControl.GetType().InvokeMember("SpecialEffect", System.Reflection.BindingFlags.GetProperty, null, msfControl, null));
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
				// Flat fallback; a failed read cannot be told apart from a flat effect.
				return ADXMSFormsButtonEffect.fbeButtonEffectFlat;
			}
			set
			{
				try
				{
					if(this.IsConnected) 
					{
						object[] mParam = new object[] {value};
						msfControl.GetType().InvokeMember("SpecialEffect", System.Reflection.BindingFlags.SetProperty, null, msfControl, mParam);
					} 
				}
				catch(Exception ex)
				{
					this.Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Backing delegate, changed only through the locked add and remove below and invoked by
		/// the interface method.
		/// </summary>
		private event OBDELIXMsfBeforeDragOver_EventHandler beforeDragOver;
		/// <exclude/>
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver
		{
			add
			{
				// Locking on this instance serializes concurrent subscribes and unsubscribes to
				// this event.
				lock(this)
				{
					beforeDragOver += value;
				}
			}
			remove
			{
				lock(this)
				{
					beforeDragOver -= value;
				}
			}
		}

		/// <summary>
		/// Called through IMSFormsImageEvents when the native control fires BeforeDragOver;
		/// arguments reach handlers unchanged, with this wrapper as sender.
		/// </summary>
		void IMSFormsImageEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift)
		{
			// With no subscribers the native event is ignored.
			if (this.beforeDragOver != null) 
				try 
				{
					this.beforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
				}
				catch (Exception ex)
				{
					// Handler exceptions are wrapped with OBDELIXExternalException.Wrap, reported,
					// and not rethrown, so they do not leave the event call.
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private event OBDELIXMsfBeforeDropOrPaste_EventHandler beforeDropOrPaste;
		/// <exclude/>
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste
		{
			add
			{
				lock(this)
				{
					beforeDropOrPaste += value;
				}
			}
			remove
			{
				lock(this)
				{
					beforeDropOrPaste -= value;
				}
			}
		}

		/// <summary>
		/// Forwards the drop or paste notification with its seven arguments in the order the native
		/// call supplies them.
		/// </summary>
		void IMSFormsImageEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift)
		{
			if (this.beforeDropOrPaste != null) 
				try 
				{
					this.beforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		/// <summary>
		/// The public Click below hides an inherited Click with the new modifier, so handlers added
		/// through this type receive the native Image click relayed from this field.
		/// </summary>
		private EventHandler click;
		/// <exclude/>
		[Category("Control")]
		[Description("")]
		public new event EventHandler Click
		{
			add
			{
				lock(this)
				{
					click += value;
				}
			}
			remove
			{
				lock(this)
				{
					click -= value;
				}
			}
		}

		void IMSFormsImageEvents.Click()
		{
			if (this.click != null) 
				try 
				{
					// The native Click carries no arguments, so handlers get EventArgs.Empty.
					this.click(this, EventArgs.Empty);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private OBDELIXMsfDblClick_EventHandler dblClick;
		/// <exclude/>
		[Category("Control")]
		[Description("")]
		public event OBDELIXMsfDblClick_EventHandler DblClick
		{
			add
			{
				lock(this)
				{
					dblClick += value;
				}
			}
			remove
			{
				lock(this)
				{
					dblClick -= value;
				}
			}
		}

		/// <summary>
		/// The native cancel argument is passed through as an object, unchanged.
		/// </summary>
		void IMSFormsImageEvents.DblClick(object cancel)
		{
			if (this.dblClick != null) 
				try 
				{
					this.dblClick(this, cancel);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private OBDELIXMsfError_EventHandler error;
		/// <exclude/>
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfError_EventHandler Error
		{
			add
			{
				lock(this)
				{
					error += value;
				}
			}
			remove
			{
				lock(this)
				{
					error -= value;
				}
			}
		}

		/// <summary>
		/// Forwards all seven native error arguments unchanged, with description and cancelDisplay
		/// as objects.
		/// </summary>
		void IMSFormsImageEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay)
		{
			if (this.error != null) 
				try 
				{
					this.error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private OBDELIXMsfMouseDown_EventHandler mouseDown;
		/// <exclude/>
		[Category("Control")]
		[Description("")]
		public event OBDELIXMsfMouseDown_EventHandler MouseDown
		{
			add
			{
				lock(this)
				{
					mouseDown += value;
				}
			}
			remove
			{
				lock(this)
				{
					mouseDown -= value;
				}
			}
		}

		/// <summary>
		/// Button and shift arrive as raw short codes and x and y as floats, and all four are
		/// passed through without conversion.
		/// </summary>
		void IMSFormsImageEvents.MouseDown(short button, short shift, float x, float y)
		{
			if (this.mouseDown != null) 
				try 
				{
					this.mouseDown(this, button, shift, x, y);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private OBDELIXMsfMouseMove_EventHandler mouseMove;
		/// <exclude/>
		[Category("Control")]
		[Description("")]
		public event OBDELIXMsfMouseMove_EventHandler MouseMove
		{
			add
			{
				lock(this)
				{
					mouseMove += value;
				}
			}
			remove
			{
				lock(this)
				{
					mouseMove -= value;
				}
			}
		}

		/// <summary>
		/// Relays the native mouse-move arguments in the same order as MouseDown.
		/// </summary>
		void IMSFormsImageEvents.MouseMove(short button, short shift, float x, float y)
		{
			if (this.mouseMove != null) 
				try 
				{
					this.mouseMove(this, button, shift, x, y);
				}
				catch (Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}

		private OBDELIXMsfMouseUp_EventHandler mouseUp;
		/// <exclude/>
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfMouseUp_EventHandler MouseUp
		{
			add
			{
				lock(this)
				{
					mouseUp += value;
				}
			}
			remove
			{
				lock(this)
				{
					mouseUp -= value;
				}
			}
		}

		void IMSFormsImageEvents.MouseUp(short button, short shift, float x, float y)
		{
			if (this.mouseUp != null) 
				try 
				{
					this.mouseUp(this, button, shift, x, y);
				}
				catch (Exception ex)
				{
					// As in every relay here, a handler's exception is reported through DoError
					// instead of propagating.
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
	}
}
