/*
 * Exposes a native Forms label object as a .NET component, passing every property read and write
 * through to that object by name with late-bound InvokeMember calls on msfControl, so no property
 * value is cached here. Each accessor first checks IsConnected, converts between native and .NET
 * shapes where they differ (OLE colors, a separate font object, picture handles), and hands any
 * exception to Owner.MainModule.DoError; getters then return a fixed fallback. Events go the other
 * way: the native side calls the IMSFormsLabelControlEvents methods, which forward to delegates
 * stored by the public event accessors. ControlType, GetGUID and GetVersionIndependentProgID give
 * the base class this label's identifiers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;

namespace ObroVik.MSO
{
	/// <summary>
	/// A wrapper for the native forms label control
	/// </summary>
	[Guid("76148EA0-CB39-43e9-8B1F-81A81D9174AB")]
	[ClassInterface(ClassInterfaceType.None)]
	[ToolboxItem(false)]
	[ToolboxBitmap(typeof(ADXMSFormsLabelControl),"MSFLabel.bmp")]
	[DesignerAttribute(typeof(ADXMSFormsControlDesigner))]
	[DefaultEvent("Click")]
	public sealed class ADXMSFormsLabelControl : ADXMSFormsControl, IMSFormsLabelControlEvents 
	{
		/// <summary>
		/// A constructor
		/// </summary>
		/// <param name="container"></param>
		public ADXMSFormsLabelControl(System.ComponentModel.IContainer container)
		{
			// Adding to the container ties this component's lifetime to it, so disposing the
			// container disposes this wrapper; a null container throws here, before
			// InitializeComponent runs.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// A constructor
		/// </summary>
		public ADXMSFormsLabelControl()
		{
			// Used when no designer container is involved, so the wrapper lives until it is
			// disposed directly.
			InitializeComponent();
		}

		/// <summary>
		/// Created by InitializeComponent; nothing in this class adds components to it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set on the first disposing call so that branch runs once; later calls still reach
		/// base.Dispose.
		/// </summary>
		private bool disposed = false;
	
		#region Control Members
		/// <summary>
		/// Disposes managed and unmanaged resources
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			// The flag changes only on the disposing path and only the first time; a call with
			// disposing false leaves it as it is.
			if(disposing && !disposed)
			{
				disposed = true;
			}
			// Reached on every call, repeated or not, so the base class sees each Dispose request.
			base.Dispose( disposing );
		}
		#endregion

		#region Required by the designer
		/// <summary>
		/// Required method for Designer support - do not modify it
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region internal members
		/// <summary>
		/// The IID of the native label's events interface, on which the base class advises this
		/// wrapper.
		/// </summary>
		internal override string GetGUID()
		{
			return "978C9E22-D4B0-11CE-BF2D-00AA003F40D0";
		}

		/// <summary>
		/// Overrides the base class hook with the label's ProgID, which carries no version suffix.
		/// </summary>
		internal override string GetVersionIndependentProgID()
		{
			return "Forms.Label";
		}
		#endregion

		#region ADXMSFormsLabelControl members
		// properties
		/// <summary>
		/// Gets the type of the OBDELIXNativeMSFControl
		/// </summary>
		[Browsable(false)]
		[Description("")]
		public override OBDELIXNativeMSFControl ControlType
		{
			// A constant, so every instance reports itself as a label whatever the state of the
			// native object.
			get {return OBDELIXNativeMSFControl.msfLabel;}
		}

		/// <summary>
		/// Returns or sets the control's accelerator character -- the character that allows the user to quickly select the associated control by holding down ALT and typing the specified character.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public string Accelerator 
		{
			// The getters below share this shape: read the native property of the same name
			// through InvokeMember, so each read goes to the native object rather than to a stored
			// value.
			get 
			{ 
				try
				{
					// While disconnected the read is skipped and the empty-string fallback is
					// returned; Convert.ToString also turns a null native result into an empty
					// string.
					if(IsConnected)
						return Convert.ToString(msfControl.GetType().InvokeMember("Accelerator", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					// A failed native call goes to DoError, and once DoError returns the getter
					// falls through to its fallback instead of rethrowing.
					Owner.MainModule.DoError(this, ex);
				}
				return string.Empty; 
			}
			// Setters do nothing while disconnected, and a value the native object rejects is
			// passed to DoError rather than thrown to the caller.
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("Accelerator", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets a value indicating whether a control is automatically resized to display its entire contents.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool AutoSize 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// False both when disconnected and after a failed read, so callers cannot tell
				// those cases from a real false.
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the mode for the background style. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsBackStyle BackStyle 
		{
			get 
			{ 
				try
				{
					// The native value arrives as a number and is cast to the enum without a range
					// check, so native 1 becomes (ADXMSFormsBackStyle)1 and an unknown number
					// still yields an enum value.
					if(IsConnected)
						return (ADXMSFormsBackStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("BackStyle", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// Transparent is only the fallback for a disconnected or failed read; it is not
				// read from the native object.
				return ADXMSFormsBackStyle.fbsBackStyleTransparent; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("BackStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the color of the border around the control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public Color BorderColor
		{
			get 
			{ 
				try
				{
					// The native color is an OLE color integer; ColorTranslator.FromOle maps it to
					// a Color, so 0x000000FF reads back as red because OLE colors keep red in the
					// low byte.
					if(IsConnected)
						return ColorTranslator.FromOle(Convert.ToInt32(msfControl.GetType().InvokeMember("BorderColor", BindingFlags.GetProperty, null, msfControl, null))); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// Silver appears only when disconnected or after a failed read.
				return Color.Silver;
			}
			set 
			{ 
				try
				{
					// ColorTranslator.ToOle does the reverse: Color.Blue becomes 0x00FF0000, and a
					// system color is written as its OLE system-color code rather than as its
					// current RGB.
					if(IsConnected)
						msfControl.GetType().InvokeMember("BorderColor", BindingFlags.SetProperty, null, msfControl, new object[] {ColorTranslator.ToOle(value)});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the border style for a control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsBorderStyle BorderStyle 
		{
			get 
			{ 
				try
				{
					// Cast from the native number like BackStyle, with None as the fallback.
					if(IsConnected)
						return (ADXMSFormsBorderStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return ADXMSFormsBorderStyle.fbsBorderStyleNone; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the text that appears in a control, usually as a caption (or button label). 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public string Caption 
		{
			get 
			{ 
				try
				{
					// Convert.ToString turns a null native caption into an empty string, so null
					// never comes back from this getter.
					if(IsConnected)
						return Convert.ToString(msfControl.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return string.Empty; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets a System.Drawing.Font object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public Font Font
		{
			get
			{
				try
				{
					if(IsConnected)
					{
						// The native font is its own object, so each attribute below is read with
						// a separate call on that object rather than on msfControl.
						object msfFont = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, null);
						// A null native font leaves the getter to return null further down, the
						// same result as a disconnected wrapper.
						if(msfFont != null)
						{
							bool fBold = Convert.ToBoolean(msfFont.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, msfFont, null));
							short fCharSet = Convert.ToInt16(msfFont.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, msfFont, null));
							bool fItalic = Convert.ToBoolean(msfFont.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, msfFont, null));
							string fName = Convert.ToString(msfFont.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, msfFont, null));
							// Size is read as decimal and narrowed to float when the Font is
							// built.
							decimal fSize = Convert.ToDecimal(msfFont.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, msfFont, null));
							bool fStrikethrough = Convert.ToBoolean(msfFont.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, msfFont, null));
							bool fUnderline = Convert.ToBoolean(msfFont.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, msfFont, null));
							
							// For example, a native font with Bold and Underline true and the rest
							// false gives Regular | Bold | Underline, which is 0 | 1 | 4 = 5.
							FontStyle style = FontStyle.Regular;
							
							if(fBold)
								style |= FontStyle.Bold;

							if(fItalic)
								style |= FontStyle.Italic;

							if(fStrikethrough)
								style |= FontStyle.Strikeout;

							if(fUnderline)
								style |= FontStyle.Underline;

							// Sizes are taken as points, and the short character set is narrowed
							// to the byte the constructor expects; each read builds a new Font,
							// which the caller then owns.
							return new Font(fName, (float) fSize, style, GraphicsUnit.Point, (byte) fCharSet);
						}
					}
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// Reached when disconnected, when the native font is null, or after an error has
				// been reported.
				return null;
			}
			set
			{
				try
				{
					if(IsConnected)
					{
						// The setter edits the control's existing native font object and then
						// assigns it back, rather than building a new native font.
						object msfFont = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, null);
						if(msfFont != null)
						{
							// Attributes are copied one call at a time, so an error on any of them
							// stops the later writes while the earlier ones stay applied.
							msfFont.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, msfFont, new object[] {value.Name});
							msfFont.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, msfFont, new object[] {value.Size});
							// Weight is written before Bold, so whatever Bold changes is applied last
							// and any later reordering should keep it before Bold.
							msfFont.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, msfFont, new object[] {0});
							msfFont.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, msfFont, new object[] {value.Bold});
							// GdiCharSet is a byte, widened to the short the native CharSet
							// property takes, the reverse of the narrowing in the getter.
							msfFont.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, msfFont, new object[] {(short) value.GdiCharSet});
							msfFont.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, msfFont, new object[] {value.Italic});
							msfFont.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, msfFont, new object[] {value.Strikeout});
							msfFont.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, msfFont, new object[] {value.Underline});
							// Assigning the edited object back to the control's Font property
							// completes the update begun by the read above.
							msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, msfControl, new object[] {msfFont});
						}
					}
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets whether the text of the control is bold. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool FontBold 
		{
			get 
			{ 
				try
				{
					// FontBold through FontWeight use the control's own font properties by name,
					// not the separate font object that Font reads and writes.
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontBold", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets a value indicating whether the text of the control is italic.  
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool FontItalic 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontItalic", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the name of the font that appears in a control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public string FontName 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToString(msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return string.Empty; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}

		}

		/// <summary>
		/// Returns or sets the point size of text that appears in a control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public decimal FontSize 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToDecimal(msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// A size of zero is what callers see when disconnected or after a failed read.
				return 0;
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontSize", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets whether the text of the control is struck through.  
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool FontStrikethru 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets whether the text of the control is underlined.  
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool FontUnderline 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the degree of weight of the font used in a control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public short FontWeight 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return Convert.ToInt16(msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return 0; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("FontWeight", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the graphic to be displayed on a control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public Image Picture 
		{
			get
			{
				try
				{
					if(IsConnected)
					{
						// The as cast turns anything other than a StdPicture into null, which
						// makes the getter return null.
						object msfPicture = msfControl.GetType().InvokeMember("Picture", BindingFlags.GetProperty, null, msfControl, null) as StdPicture;
						if(msfPicture is StdPicture)
						{
							StdPicture ipd = msfPicture as StdPicture;
							// Handle holds the GDI bitmap handle as an int; Image.FromHbitmap
							// builds a new GDI+ Bitmap from it, so the returned Image is a
							// separate object the caller owns.
							return Image.FromHbitmap(new IntPtr(ipd.Handle));
						}
					}
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// Reached when disconnected, when the control has no StdPicture, or after an
				// error.
				return null;
			}
			set
			{
				try
				{
					if(IsConnected)
					{
						// The value is cast to Bitmap, so a null or a non-Bitmap Image throws here
						// and goes to DoError with nothing written to the control.
						IntPtr handle = (((object) value) as Bitmap).GetHbitmap();
						StdPicture stdPicture = null;
						// The descriptor passes the bitmap handle from GetHbitmap to
						// OleCreatePictureIndirect, with the two other handle slots set to zero.
						Win32.PICTDESC pd;
						pd = new Win32.PICTDESC();
						pd.cbSizeOfStruct = 20;
						pd.picType = 1;
						pd.handle1 = handle.ToInt32();
						pd.handle2 = (IntPtr.Zero).ToInt32();
						pd.handle3 = (IntPtr.Zero).ToInt32();
						// The interface asked for is StdPicture's GUID, so the returned object can
						// land directly in the StdPicture variable.
						Guid iidOlePicture = typeof(StdPicture).GUID;
						Win32.OleCreatePictureIndirect(ref pd, ref iidOlePicture, false, ref stdPicture);
						// Only a picture that OleCreatePictureIndirect actually returned is
						// assigned; otherwise the control keeps its current Picture.
						if(stdPicture is StdPicture)
							msfControl.GetType().InvokeMember("Picture", BindingFlags.SetProperty, null, msfControl, new object[] {stdPicture});
					}
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets a value indicating the picture alignment within the control. Represents the location within the larger rectangle of the graphic that represents the portion of the graphic that appears in the control, or the part of the rectangle in which the graphic is drawn.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsPicturePosition PicturePosition
		{
			get 
			{ 
				try
				{
					// Cast from the native number without a range check, like the other enum
					// properties.
					if(IsConnected)
						return (ADXMSFormsPicturePosition) Convert.ToInt32(msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return ADXMSFormsPicturePosition.fppPicturePositionLeftTop; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the visual appearance of a control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsButtonEffect SpecialEffect 
		{
			get 
			{ 
				try
				{
					// The native number is cast to the button-effect enum, and Flat is the
					// fallback below.
					if(IsConnected)
						return (ADXMSFormsButtonEffect) Convert.ToInt32(msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return ADXMSFormsButtonEffect.fbeButtonEffectFlat; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets whether the text displayed in a control is left aligned, right aligned, or centered. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public ADXMSFormsTextAlign TextAlign 
		{
			get 
			{ 
				try
				{
					if(IsConnected)
						return (ADXMSFormsTextAlign) Convert.ToInt32(msfControl.GetType().InvokeMember("TextAlign", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				// Zero converts to any enum, so the fallback is whichever TextAlign member has the
				// value zero.
				return 0; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("TextAlign", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets the value of the control. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public string Value 
		{
			get 
			{ 
				try
				{
					// Reads and writes go to the native property named _Value, not Value, in both
					// directions.
					if(IsConnected)
						return Convert.ToString(msfControl.GetType().InvokeMember("_Value", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return string.Empty; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("_Value", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		/// <summary>
		/// Returns or sets a value indicating whether a control word-wraps its contents. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("")]
		public bool WordWrap 
		{
			get 
			{ 
				try
				{
					// Read like AutoSize, with false as the fallback.
					if(IsConnected)
						return Convert.ToBoolean(msfControl.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, msfControl, null)); 
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
				return false; 
			}
			set 
			{ 
				try
				{
					if(IsConnected)
						msfControl.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, msfControl, new object[] {value});
				}
				catch(Exception ex) 
				{
					Owner.MainModule.DoError(this, ex);
				}
			}
		}

		#region events
		/// <summary>
		/// Backing delegate for BeforeDragOver: the accessors below combine handlers into it, the
		/// interface method invokes it, and null means nobody has subscribed.
		/// </summary>
		private OBDELIXMsfBeforeDragOver_EventHandler fBeforeDragOver = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver 
		{
			add {fBeforeDragOver += value;}
			remove {fBeforeDragOver -= value;}
		}
		/// <summary>
		/// Called through the native event interface. Exceptions from subscriber handlers are
		/// wrapped with OBDELIXExternalException and reported to DoError, so they do not reach the
		/// native caller.
		/// </summary>
		void IMSFormsLabelControlEvents.BeforeDragOver(object cancel, object data, float x, float y, ObroVik.MSO.OBDELIXDragState dragState, object effect, short shift) 
		{
			// With no subscribers the native call returns without doing anything.
			if(fBeforeDragOver != null)
			{
				try
				{
					// The native arguments are passed on in their own order, with this wrapper
					// added as the sender.
					fBeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for BeforeDropOrPaste, handled the same way as fBeforeDragOver.
		/// </summary>
		private OBDELIXMsfBeforeDropOrPaste_EventHandler fBeforeDropOrPaste = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste 
		{
			add {fBeforeDropOrPaste += value;}
			remove {fBeforeDropOrPaste -= value;}
		}
		/// <summary>
		/// Each interface method from here on follows the BeforeDragOver pattern: skip when
		/// unsubscribed, invoke, and send handler exceptions through OBDELIXExternalException.Wrap
		/// to DoError.
		/// </summary>
		void IMSFormsLabelControlEvents.BeforeDropOrPaste(object cancel, ObroVik.MSO.OBDELIXAction action, object data, float x, float y, object effect, short shift) 
		{
			if(fBeforeDropOrPaste != null)
			{
				try
				{
					fBeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for Click; a plain EventHandler because the native Click carries no
		/// arguments.
		/// </summary>
		private System.EventHandler fClick = null;
		[Description("")]
		[Category("Control")]
		public event System.EventHandler Click 
		{
			add {fClick += value;}
			remove {fClick -= value;}
		}
		void IMSFormsLabelControlEvents.Click() 
		{
			if(fClick != null)
			{
				try
				{
					// Subscribers get EventArgs.Empty; if one handler throws, the handlers after
					// it in the multicast list do not run for this click.
					fClick(this, EventArgs.Empty);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for DblClick.
		/// </summary>
		private OBDELIXMsfDblClick_EventHandler fDblClick = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfDblClick_EventHandler DblClick 
		{
			add {fDblClick += value;}
			remove {fDblClick -= value;}
		}
		/// <summary>
		/// The native cancel argument arrives as an object and goes to the handlers unchanged.
		/// </summary>
		void IMSFormsLabelControlEvents.DblClick(object cancel) 
		{
			if(fDblClick != null)
			{
				try
				{
					fDblClick(this, cancel);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for Error, which carries the native error details.
		/// </summary>
		private OBDELIXMsfError_EventHandler fError = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfError_EventHandler Error 
		{
			add {fError += value;}
			remove {fError -= value;}
		}
		/// <summary>
		/// The error details pass through as received; sCode and helpContext are long here.
		/// </summary>
		void IMSFormsLabelControlEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay) 
		{
			if(fError != null)
			{
				try
				{
					// An exception from a handler of this event is itself sent to DoError, not to
					// the native caller.
					fError(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for MouseDown.
		/// </summary>
		private OBDELIXMsfMouseDown_EventHandler fMouseDown = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfMouseDown_EventHandler MouseDown 
		{
			add {fMouseDown += value;}
			remove {fMouseDown -= value;}
		}
		/// <summary>
		/// The button and shift codes arrive as shorts and the position as floats, all forwarded
		/// unchanged.
		/// </summary>
		void IMSFormsLabelControlEvents.MouseDown(short button, short shift, float x, float y) 
		{
			if(fMouseDown != null)
			{
				try
				{
					fMouseDown(this, button, shift, x, y);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for MouseMove.
		/// </summary>
		private OBDELIXMsfMouseMove_EventHandler fMouseMove = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfMouseMove_EventHandler MouseMove 
		{
			add {fMouseMove += value;}
			remove {fMouseMove -= value;}
		}
		/// <summary>
		/// Same argument list as MouseDown, forwarded the same way.
		/// </summary>
		void IMSFormsLabelControlEvents.MouseMove(short button, short shift, float x, float y) 
		{
			if(fMouseMove != null)
			{
				try
				{
					fMouseMove(this, button, shift, x, y);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Backing delegate for MouseUp.
		/// </summary>
		private OBDELIXMsfMouseUp_EventHandler fMouseUp = null;
		[Description("")]
		[Category("Control")]
		public event OBDELIXMsfMouseUp_EventHandler MouseUp 
		{
			add {fMouseUp += value;}
			remove {fMouseUp -= value;}
		}
		/// <summary>
		/// Same argument list as MouseDown; the last native event this wrapper forwards.
		/// </summary>
		void IMSFormsLabelControlEvents.MouseUp(short button, short shift, float x, float y) 
		{
			if(fMouseUp != null)
			{
				try
				{
					fMouseUp(this, button, shift, x, y);
				}
				catch(Exception ex)
				{
					Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		#endregion
		#endregion
	}
}
