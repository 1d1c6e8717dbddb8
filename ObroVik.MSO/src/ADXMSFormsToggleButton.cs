using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ObroVik.MSO
{
  /// <summary>
  /// Represents an <b>ADXMSFormsToggleButton</b> for the <see cref="ObroVik.MSO.ADXCOMAddinModule">ADXCOMAddinModule.MSFControls</see> collection.
  /// </summary>
  [DesignerAttribute(typeof(ObroVik.MSO.ADXMSFormsControlDesigner)), 
  ToolboxBitmapAttribute(typeof(ObroVik.MSO.ADXMSFormsToggleButton), "MSFToggleButton.bmp"), 
  GuidAttribute("320CF157-B6A3-4c5b-80BB-48F35D4866B4"), ToolboxItem(false), ClassInterfaceAttribute(ClassInterfaceType.None)]
  [DefaultEvent("Change")]
  public sealed class ADXMSFormsToggleButton : ObroVik.MSO.ADXMSFormsControl, IMSFormsToggleButtonEvents
  {
    #region Designer generated code
    /// <summary>
    /// Required by the Windows.Forms Designer.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private bool disposed = false;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    /// <summary>
    /// Registers the component with the designer container before initialization, so the container
    /// can manage its disposal.
    /// </summary>
    public ADXMSFormsToggleButton(System.ComponentModel.IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
    }

    public ADXMSFormsToggleButton()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// The disposed flag only records that a disposing call has happened. The base class is always
    /// called, so its own cleanup runs on every path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (!disposed)
        {
          disposed = true;
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    internal override string GetGUID()
    {
      // The IID of the native toggle button's events interface, on which the base class advises
      // this wrapper.
      return "8BD21D62-EC42-11CE-9E0D-00AA006002F3";
    }

    internal override string GetVersionIndependentProgID()
    {
      // This is the version-independent ProgID of the control this wrapper is created for.
      return @"Forms.ToggleButton";
    }

    /// <summary>
    /// Occurs when the user has dragged the mouse over a drop target but has not released the mouse button.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;

    /// <summary>
    /// Occurs before a drop operation or a paste operation.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;

    /// <summary>
    /// Occurs when the value of a control changes.
    /// </summary>
    [Category("Control"), Description("")]
    public event System.EventHandler Change;

    /// <summary>
    /// Occurs when the user presses and then releases a mouse button or the Enter key while a specified control has the focus.
    /// </summary>
    [Category("Control"), Description("")]
    public event System.EventHandler Click;

    /// <summary>
    /// Occurs when the user successively presses and releases a mouse button on a specified control.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfDblClick_EventHandler DblClick;

    /// <summary>
    /// Generates the Error event for component controls.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfError_EventHandler Error;

    /// <summary>
    /// Occurs when the user presses a key while a control has the focus.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyDown_EventHandler KeyDown;

    /// <summary>
    /// Occurs when the user presses and releases a key while a control has the focus.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyPress_EventHandler KeyPress;

    /// <summary>
    /// Occurs when the user releases a key while a control has the focus.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyUp_EventHandler KeyUp;

    /// <summary>
    /// Occurs when the user presses a mouse button while the pointer is over a form or control.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseDown_EventHandler MouseDown;

    /// <summary>
    /// Occurs when the user moves the mouse.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseMove_EventHandler MouseMove;

    /// <summary>
    /// Occurs when the user releases a mouse button while the pointer is over a form or control.
    /// </summary>
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseUp_EventHandler MouseUp;

    #region IMSFormsToggleButtonEvents Members

    /// <summary>
    /// Cancel and Effect arrive as plain objects and are handed to the handler unchanged, so this
    /// wrapper never interprets them.
    /// </summary>
    void IMSFormsToggleButtonEvents.BeforeDragOver(object Cancel, object Data, float X, float Y, ObroVik.MSO.OBDELIXDragState DragState, object Effect, short Shift)
    {
      if (this.BeforeDragOver != null)
        try
        {
          // Each COM event sink forwards to the managed event only when a handler is attached. Any
          // exception from a handler is wrapped and passed to the main module's DoError instead of
          // being returned to the COM caller. This keeps a failing add-in handler from unwinding
          // into the host.
          this.BeforeDragOver(this, Cancel, Data, X, Y, DragState, Effect, Shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.BeforeDropOrPaste(object Cancel, ObroVik.MSO.OBDELIXAction Action, object Data, float X, float Y, object Effect, short Shift)
    {
      if (this.BeforeDropOrPaste != null)
        try
        {
          this.BeforeDropOrPaste(this, Cancel, Action, Data, X, Y, Effect, Shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.Change()
    {
	    if (this.Change != null)
		    try
		    {
			    this.Change(this, EventArgs.Empty);
		    }
		    catch (Exception ex)
		    {
			    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
		    }
    }

    void IMSFormsToggleButtonEvents.Click()
    {
	    if (this.Click != null)
		    try
		    {
			    this.Click(this, EventArgs.Empty);
		    }
		    catch (Exception ex)
		    {
			    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
		    }
    }

    void IMSFormsToggleButtonEvents.DblClick(object Cancel)
    {
      if (this.DblClick != null)
        try
        {
          this.DblClick(this, Cancel);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    /// <summary>
    /// This sink forwards the control's own error report to the add-in. If the add-in's handler
    /// throws, that exception goes to DoError like every other event.
    /// </summary>
    void IMSFormsToggleButtonEvents.Error(short Number, object Description, long SCode, string Source, string HelpFile, long HelpContext, object CancelDisplay)
    {
      if (this.Error != null)
        try
        {
          this.Error(this, Number, Description, SCode, Source, HelpFile, HelpContext, CancelDisplay);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.KeyDown(object KeyCode, short Shift)
    {
      if (this.KeyDown != null)
        try
        {
          this.KeyDown(this, KeyCode, Shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.KeyPress(object KeyAscii)
    {
      if (this.KeyPress != null)
        try
        {
          this.KeyPress(this, KeyAscii);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.KeyUp(object KeyCode, short Shift)
    {
      if (this.KeyUp != null)
        try
        {
          this.KeyUp(this, KeyCode, Shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.MouseDown(short Button, short Shift, float X, float Y)
    {
      if (this.MouseDown != null)
        try
        {
          this.MouseDown(this, Button, Shift, X, Y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.MouseMove(short Button, short Shift, float X, float Y)
    {
      if (this.MouseMove != null)
        try
        {
          this.MouseMove(this, Button, Shift, X, Y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }

    void IMSFormsToggleButtonEvents.MouseUp(short Button, short Shift, float X, float Y)
    {
      if (this.MouseUp != null)
        try
        {
          this.MouseUp(this, Button, Shift, X, Y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
    }
    #endregion

    #region Properties

    /// <summary>
    /// Returns the <see cref="ObroVik.MSO.OBDELIXNativeMSFControl">OBDELIXNativeMSFControl</see> enumeration value. Specifies the type of the OBDELIX MSForms Control.
    /// </summary>
    [Browsable(false), Description("")]
    public override OBDELIXNativeMSFControl ControlType
    { 
		  // This identifies the wrapper as a toggle button for code that branches on ControlType.
		  get{return OBDELIXNativeMSFControl.msfToggleButton;}
    }

    /// <summary>
    /// Returns/sets a value indicating access keys for each control of a form, moving the focus to the next control when the user presses the corresponding access key.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Accelerator
    {
		  get
		  {
			  try
			  {
				  // Every property accessor follows one pattern. It reads or writes the named
				  // property on the COM control by late-bound InvokeMember, and only while
				  // IsConnected is true. When the control is disconnected or the call throws, the
				  // getter returns the fallback value at the end and the setter does nothing.
				  // Exceptions go to DoError and are not rethrown.
				  if (this.IsConnected)
					  return Convert.ToString(this.msfControl.GetType().InvokeMember("Accelerator", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          // Property errors are passed to DoError unwrapped, while event handler errors are
          // wrapped with OBDELIXExternalException.Wrap first.
          Owner.MainModule.DoError(this, ex);
        }
			return string.Empty;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Accelerator", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value indicating the position of a component's caption.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsAlignment Alignment
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsAlignment)Convert.ToInt32(this.msfControl.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			// This is the fallback returned when the control is disconnected or the read fails.
			return ObroVik.MSO.ADXMSFormsAlignment.faAlignmentLeft;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value indicating whether a control is automatically resized to display it's entire contents.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AutoSize
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("AutoSize", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value indicating whether a component has a transparent or opaque background.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsBackStyle BackStyle
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsBackStyle)Convert.ToInt32(this.msfControl.GetType().InvokeMember("BackStyle", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return ObroVik.MSO.ADXMSFormsBackStyle.fbsBackStyleTransparent;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("BackStyle", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets if borders are suppressed or not.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool BordersSuppress
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("BordersSuppress", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("BordersSuppress", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value indicating text that appears in or near a control.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Caption
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToString(this.msfControl.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return string.Empty;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns a value indicating the display style of the control.
    /// </summary>
    [Browsable(false), Description("")]
    public ObroVik.MSO.ADXMSFormsDisplayStyle DisplayStyle
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsDisplayStyle)Convert.ToInt32(this.msfControl.GetType().InvokeMember("DisplayStyle", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			// The fallback is the enum member with value 0.
			return 0;
		  }
    }

    /// <summary>
    /// Returns/sets a Font object to be applied to the component.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.Drawing.Font Font
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
				  {
					  // Each attribute is read separately through late binding, because the Forms
					  // font is only reachable as an untyped COM object here.
					  object font = this.msfControl.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null);
					  // If the control has no font object, the getter falls through and returns
					  // null. The caller must handle a null Font even while the control is
					  // connected.
					  if (font != null)
					  {
              bool fontBold = Convert.ToBoolean(font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.GetProperty, null, font, null));
              short fontCharset = Convert.ToInt16(font.GetType().InvokeMember("CharSet", System.Reflection.BindingFlags.GetProperty, null, font, null));
              bool fontItalic = Convert.ToBoolean(font.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.GetProperty, null, font, null));
              string fontName = Convert.ToString(font.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, font, null));
              decimal fontSize = Convert.ToDecimal(font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.GetProperty, null, font, null));
              bool fontStrikethru = Convert.ToBoolean(font.GetType().InvokeMember("Strikethrough", System.Reflection.BindingFlags.GetProperty, null, font, null));
              bool fontUnderline = Convert.ToBoolean(font.GetType().InvokeMember("Underline", System.Reflection.BindingFlags.GetProperty, null, font, null));

              // Starts from FontStyle.Regular (value 0) and ORs in one flag for each true
              // attribute. For example, bold and underline give Bold | Underline.
              FontStyle fs = new FontStyle();
              if (fontBold)
                fs |= (FontStyle.Bold);
              if (fontItalic)
                fs |= FontStyle.Italic;
              if (fontStrikethru)
                fs |= FontStyle.Strikeout;
              if (fontUnderline)
                fs |= FontStyle.Underline;

              // The Size read from the OLE font is in points and is passed with GraphicsUnit.Point.
              // The CharSet short is narrowed to a byte for the managed Font.
              return new Font(fontName, (float)fontSize, fs, GraphicsUnit.Point, (byte)fontCharset);
					  }
				  }
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return null;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
				  {
					  object font = this.msfControl.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null);
					  if (font != null)
					  {
              // All seven attributes come from the incoming value. A null value throws here, and
              // the catch reports it through DoError without touching the control.
              font.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Name});
              font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Size});
              // Weight is written as 0 before Bold is set, so the weight is not carried over from
              // the managed Font and the Bold value written next decides the final weight.
              font.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{0});
              font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Bold});
              // GdiCharSet is a byte on the managed Font, but the OLE font's CharSet is a short,
              // so the value is widened before it is passed in.
              font.GetType().InvokeMember("CharSet", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{(short)value.GdiCharSet});
              font.GetType().InvokeMember("Italic", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Italic});
              font.GetType().InvokeMember("Strikethrough", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Strikeout});
              font.GetType().InvokeMember("Underline", System.Reflection.BindingFlags.SetProperty, null, font, new object[]{value.Underline});

              // The OLE font object read above is changed in place and then assigned back to the
              // control's Font property, so the control sees a complete update. If the control
              // returns no font object, nothing is written.
              this.msfControl.GetType().InvokeMember("Font", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{font});
            }
				  }
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets if all characters in the <see cref="ObroVik.MSO.ADXMSFormsToggleButton.Caption">Caption</see> are formatted as bold.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontBold
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontBold", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			  return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontBold", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets if all characters in the <see cref="ObroVik.MSO.ADXMSFormsToggleButton.Caption">Caption</see> are formatted as italic.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontItalic
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontItalic", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontItalic", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value indicating the name of the font that appears in all the control's text.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string FontName
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToString(this.msfControl.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			  return string.Empty;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontName", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets the size (in points) of the font that appears in all the control's text.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal FontSize
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToDecimal(this.msfControl.GetType().InvokeMember("FontSize", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			  return 0;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontSize", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets if all characters in the <see cref="ObroVik.MSO.ADXMSFormsToggleButton.Caption">Caption</see> are formatted with strikethrough.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontStrikethru
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontStrikethru", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			  return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontStrikethru", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets if all characters in the <see cref="ObroVik.MSO.ADXMSFormsToggleButton.Caption">Caption</see> are formatted with underline.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontUnderline
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontUnderline", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontUnderline", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets the weight of the font that appears in all the control's text.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public short FontWeight
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToInt16(this.msfControl.GetType().InvokeMember("FontWeight", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			  return 0;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("FontWeight", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets the name of the group of option buttons that a check box, option button, or toggle button belongs to.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string GroupName
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToString(this.msfControl.GetType().InvokeMember("GroupName", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return string.Empty;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("GroupName", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a control's locked status.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Locked
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("Locked", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Locked", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value that determines whether a user can make multiple selections in a control.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsMultiSelect MultiSelect
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsMultiSelect)Convert.ToInt32(this.msfControl.GetType().InvokeMember("MultiSelect", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return ObroVik.MSO.ADXMSFormsMultiSelect.fmsMultiSelectSingle;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("MultiSelect", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns or sets a graphic to be displayed on an object.
    /// </summary>
    [Browsable(false), Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.Drawing.Image Picture
    {
      get
      {
        try
        {
          if (this.IsConnected)
          {
            // The 'as' cast turns any non-StdPicture result, including an empty Picture, into
            // null, so the getter then returns null instead of throwing.
            object picture = this.msfControl.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null) as StdPicture;
            if (picture is StdPicture)
            {
              StdPicture std = picture as StdPicture;
              // Builds a managed Image from the picture's HBITMAP. The caller owns the returned
              // Image, and every read of the property creates a new one.
              return System.Drawing.Image.FromHbitmap(new IntPtr(std.Handle));
            }
          }
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        return null;
      }
      set
      {
        try
        {
          if (this.IsConnected)
          {
            // Only a Bitmap is converted here. For any other Image subtype the 'as' cast gives
            // null, the GetHbitmap call throws, and the exception goes to DoError through the
            // catch below. The same happens for a null value.
            IntPtr bmp = (value as Bitmap).GetHbitmap();
            StdPicture std = null;
            Win32.PICTDESC pDesc = new Win32.PICTDESC();
            // The descriptor is filled by hand to match the native PICTDESC layout. The size is 20
            // bytes and picType 1 selects the bitmap form, in which handle1 holds the HBITMAP and
            // handle2 holds the palette, with zero meaning no palette.
            pDesc.cbSizeOfStruct = 20;
            pDesc.picType = 1;
            // Handles are narrowed with ToInt32 to fit the int fields of Win32.PICTDESC, so this
            // layout assumes 32-bit handle values.
            pDesc.handle1 = bmp.ToInt32();
            pDesc.handle2 = IntPtr.Zero.ToInt32();
            pDesc.handle3 = IntPtr.Zero.ToInt32();
            // Uses the interface GUID of the StdPicture interop type as the IID that
            // OleCreatePictureIndirect is asked to return. This keeps the returned object
            // assignable to StdPicture.
            Guid IID_IPictureDisp = typeof(StdPicture).GUID;

            // Wraps the HBITMAP from GetHbitmap in an OLE picture object, because the Forms
            // control's Picture property takes an IPictureDisp and not a GDI+ image. The call asks
            // for the IPictureDisp interface, with fOwn false, so the new picture object does not
            // take ownership of the HBITMAP it wraps. If the call leaves std null, the Picture
            // property is not set and the control keeps its current picture.
            Win32.OleCreatePictureIndirect(ref pDesc, ref IID_IPictureDisp, false, ref std);
            if (std != null)
              this.msfControl.GetType().InvokeMember("Picture", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{std});
          }
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Returns/sets where a Picture is placed on a component.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsPicturePosition PicturePosition
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsPicturePosition)Convert.ToInt32(this.msfControl.GetType().InvokeMember("PicturePosition", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return ObroVik.MSO.ADXMSFormsPicturePosition.fppPicturePositionLeftTop;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("PicturePosition", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets the special visual effect of a specified component.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsButtonEffect SpecialEffect
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsButtonEffect)Convert.ToInt32(this.msfControl.GetType().InvokeMember("SpecialEffect", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return ObroVik.MSO.ADXMSFormsButtonEffect.fbeButtonEffectFlat;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("SpecialEffect", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets the alignment of the text within the <see cref="ObroVik.MSO.ADXMSFormsToggleButton.Caption">Caption</see> property of the control.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsTextAlign TextAlign
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return (ObroVik.MSO.ADXMSFormsTextAlign)Convert.ToInt32(this.msfControl.GetType().InvokeMember("TextAlign", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			// The fallback is the enum member with value 0, whichever member that is.
			return 0;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("TextAlign", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value that determines whether a <see cref="ObroVik.MSO.ADXMSFormsToggleButton">ADXMSFormsToggleButton</see> displays two states. (True/False) or three states (Null, True/False).
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TripleState
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("TripleState", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("TripleState", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns a value stating whether the controls data and the data the control is displaying is the same.
    /// </summary>
    [Browsable(false), Description("")]
    public bool Valid
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("Valid", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
    }

    /// <summary>
    /// Returns/sets the value of a component.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object Value
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return this.msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null);
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			// Null is also what a failed or disconnected read returns, so a null result does not
			// by itself tell the caller which state the control is in.
			return null;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    /// <summary>
    /// Returns/sets a value that determines whether a control displays excess text on a new line or continues it on the same line.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WordWrap
    {
		  get
		  {
			  try
			  {
				  if (this.IsConnected)
					  return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.GetProperty, null, this.msfControl, null));
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
			return false;
		  }
		  set
		  {
			  try
			  {
				  if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.SetProperty, null, this.msfControl, new object[]{value});
			  }
			  catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
		  }
    }

    #endregion
  }
}
