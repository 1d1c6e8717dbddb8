/*
 * Wraps a native Forms option button on a VBA UserForm as a .NET component: its events become .NET
 * events, and its properties become late-bound reflection calls on the native object held in
 * msfControl. Native events arrive through the explicit IMSFormsOptionButtonEvents methods. Each
 * raises the matching .NET event only when it has subscribers, and passes any handler exception,
 * wrapped, to Owner.MainModule.DoError. Every property accessor first checks IsConnected: while
 * disconnected, setters do nothing and getters return a fixed fallback such as an empty string,
 * false, zero, null or a chosen enum member. A failure inside an accessor also goes to DoError,
 * unwrapped, and the getter then returns that same fallback. Font and Picture convert between
 * System.Drawing types and the native font and picture objects, the picture through
 * OleCreatePictureIndirect.
 */
using System;
using System.Timers;
using System.Drawing; 
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ObroVik.MSO.Office; 

namespace ObroVik.MSO {
  /// <summary>
  /// Represents a Microsoft Forms OptionButton control available on a VBA UserForm.
  /// </summary>
  [ToolboxItem(false)]
  [Guid("AACD1460-BD1A-4c5f-86A3-92CA9460C29D"),
   ClassInterface(ClassInterfaceType.None),
   Designer(typeof(ADXMSFormsControlDesigner)),
   DefaultEvent("Change"),
   ToolboxBitmap(typeof(ADXMSFormsOptionButton), "MSFOptionButton.bmp")]
  public sealed class ADXMSFormsOptionButton : ADXMSFormsControl, IMSFormsOptionButtonEvents {
    /// <summary>
    /// Required by the Visual Studio .NET Component Designer.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Becomes true on the first Dispose(true) call and is never cleared, so later Dispose(true)
    /// calls leave it unchanged.
    /// </summary>
    private bool disposed = false;

    #region Designer Generated Code
    /// <summary>
    /// Required by the Windows.Forms Component Designer.
    /// </summary>
    public ADXMSFormsOptionButton(System.ComponentModel.IContainer container) {
      /// Required by the Windows.Forms Component Designer
      container.Add(this);
      // Adding this component to the container first means the container's own Dispose also
      // disposes this component. Its lifetime is then tied to whatever owns that container.
      InitializeComponent();
    }

    /// <summary>
    /// Required by the Windows.Forms Component Designer.
    /// </summary>
    public ADXMSFormsOptionButton() {
      /// Required by the Windows.Forms Component Designer
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Only a call with disposing true marks the object as disposed; a call with disposing false
      // skips the flag but still reaches the base call below.
      if(disposing && !this.disposed) {
        this.disposed = true;
      }
      // The base call runs on every path, repeated calls included, so the base class sees each
      // Dispose call regardless of the flag and must tolerate being disposed more than once.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required by the Windows.Forms Component Designer.
    /// It can be modified by using the Windows.Forms Component Designer.
    /// Do not modify it using the code editor.
    /// </summary>
    private void InitializeComponent() {
      /// Required by the Windows.Forms Component Designer
      components = new System.ComponentModel.Container();
    }
    #endregion

    #region IMSFormsOptionButtonEvents Members
    /// <summary>
    /// The IID of the native option button's events interface, on which the base class advises this
    /// wrapper.
    /// </summary>
    internal override String GetGUID() {
      // A constant string, returned the same whether or not the wrapper is connected; changing it
      // changes which native interface the wrapper is identified with.
      return "8BD21D52-EC42-11CE-9E0D-00AA006002F3";
    }

    /// <summary>
    /// The version-independent ProgID of the native option button.
    /// </summary>
    internal override String GetVersionIndependentProgID() {
      // Also a constant, independent of connection state, so it can be read before a native
      // control exists.
      return "Forms.OptionButton";
    }

    /// <summary>
    /// Read-only and constant, so it answers even before a native control is connected;
    /// Browsable(false) keeps it out of the property grid.
    /// </summary>
    [Browsable(false), Description("")]
    public override OBDELIXNativeMSFControl ControlType {
      get {
        return OBDELIXNativeMSFControl.msfOptionButton;
      }
    }

    /// <summary>
    /// The Category and Description attributes only affect how a designer lists the event; the
    /// event itself is raised solely by the explicit interface method that follows.
    /// </summary>
    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;
    /// <summary>
    /// Called from the native side through the events interface. When no handler is attached, the
    /// null check skips everything. Otherwise the arguments are forwarded in the same order, with
    /// this wrapper as the sender, and cancel and effect stay untyped objects.
    /// </summary>
    void IMSFormsOptionButtonEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift) {
      if(BeforeDragOver != null) {
        try {
          BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
        } catch(Exception ex) {
          // Handler exceptions are wrapped with OBDELIXExternalException.Wrap before reporting,
          // while the property accessors below report the raw exception. The catch keeps the
          // handler's exception from leaving this method and returning into the native event call.
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;
    /// <summary>
    /// Same bridge pattern as BeforeDragOver, but here action comes before data, and there is no
    /// drag state.
    /// </summary>
    void IMSFormsOptionButtonEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift) {
      if(BeforeDropOrPaste != null) {
        try {
          BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event System.EventHandler Change;
    /// <summary>
    /// Change carries no native arguments, so EventArgs.Empty is passed. It is the class's
    /// DefaultEvent, the one a designer wires up on a double-click.
    /// </summary>
    void IMSFormsOptionButtonEvents.Change() {
      if(Change != null) {
        try {
          Change(this, System.EventArgs.Empty);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event System.EventHandler Click;
    /// <summary>
    /// Same shape as Change: no native data, and the sender is this wrapper.
    /// </summary>
    void IMSFormsOptionButtonEvents.Click() {
      if(Click != null) {
        try {
          Click(this, System.EventArgs.Empty);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfDblClick_EventHandler DblClick;
    /// <summary>
    /// cancel is passed through as a plain object; the wrapper itself neither reads nor sets it.
    /// </summary>
    void IMSFormsOptionButtonEvents.DblClick(object cancel) {
      if(DblClick != null) {
        try {
          DblClick(this, cancel);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfError_EventHandler Error;
    /// <summary>
    /// All seven native error arguments are forwarded unchanged, with description and cancelDisplay
    /// as untyped objects and sCode and helpContext as long.
    /// </summary>
    void IMSFormsOptionButtonEvents.Error(short number, object description, long sCode, String source, String helpFile, long helpContext, object cancelDisplay) {
      if(Error != null) {
        try {
          Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfKeyDown_EventHandler KeyDown;
    /// <summary>
    /// KeyDown and KeyUp share the (keyCode, shift) signature; keyCode stays an untyped object, so
    /// handlers must convert it themselves.
    /// </summary>
    void IMSFormsOptionButtonEvents.KeyDown(object keyCode, short shift) {
      if(KeyDown != null) {
        try {
          KeyDown(this, keyCode, shift);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfKeyPress_EventHandler KeyPress;
    /// <summary>
    /// KeyPress gets only keyAscii, again as an untyped object rather than a character or number.
    /// </summary>
    void IMSFormsOptionButtonEvents.KeyPress(object keyAscii) {
      if(KeyPress != null) {
        try {
          KeyPress(this, keyAscii);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfKeyUp_EventHandler KeyUp;
    /// <summary>
    /// Mirrors KeyDown exactly, including the wrap-and-report handling of handler exceptions.
    /// </summary>
    void IMSFormsOptionButtonEvents.KeyUp(object keyCode, short shift) {
      if(KeyUp != null) {
        try {
          KeyUp(this, keyCode, shift);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfMouseDown_EventHandler MouseDown;
    /// <summary>
    /// The mouse events forward button, shift, x and y in that native order; the coordinates are
    /// floats and are not converted to pixels here.
    /// </summary>
    void IMSFormsOptionButtonEvents.MouseDown(short button, short shift, float x, float y) {
      if(MouseDown != null) {
        try {
          MouseDown(this, button, shift, x, y);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfMouseMove_EventHandler MouseMove;
    /// <summary>
    /// Same argument order and error handling as MouseDown.
    /// </summary>
    void IMSFormsOptionButtonEvents.MouseMove(short button, short shift, float x, float y) {
      if(MouseMove != null) {
        try {
          MouseMove(this, button, shift, x, y);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    [Category("Control")]
    [Description("")]
    public event OBDELIXMsfMouseUp_EventHandler MouseUp;
    /// <summary>
    /// Last of the event bridges; like the others, it does nothing at all when no handler is
    /// subscribed.
    /// </summary>
    void IMSFormsOptionButtonEvents.MouseUp(short button, short shift, float x, float y) {
      if(MouseUp != null) {
        try {
          MouseUp(this, button, shift, x, y);
        } catch(Exception ex) {
          this.Owner.MainModule.DoError(this as IMSFormsControl, OBDELIXExternalException.Wrap(ex));
        }
      }
    }

    /// <summary>
    /// Browsable(false) hides the property from the property grid, and the Hidden serialization
    /// setting keeps the designer from writing it into code. The value therefore lives only on the
    /// native control and is read or written at run time.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String Accelerator {
      get {
        if(this.IsConnected) {
          try {
            // Late-bound get by member name on the native object. Convert.ToString turns a null
            // result into an empty string, so this getter never returns null.
            return Convert.ToString(msfControl.GetType().InvokeMember("Accelerator", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // Reached when the wrapper is disconnected or after a reported failure; from the value
        // alone, callers can't tell these cases apart from a genuinely empty accelerator.
        return String.Empty;
      }
      set {
        if(this.IsConnected) {
          try {
            // The value is passed as given, null included; if the native side rejects it, the
            // resulting exception is reported by the catch below and nothing else changes.
            msfControl.GetType().InvokeMember("Accelerator", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsAlignment Alignment {
      get {
        if(this.IsConnected) {
          try {
            // The native number is converted and cast straight to the enum without checking that
            // it is a defined member, so an unexpected native value comes through as an unnamed
            // enum number rather than an error.
            return (ObroVik.MSO.ADXMSFormsAlignment)Convert.ToInt32(msfControl.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // An explicitly named fallback member, used while disconnected or after a failed read.
        return ObroVik.MSO.ADXMSFormsAlignment.faAlignmentLeft;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AutoSize {
      get {
        if(this.IsConnected) {
          try {
            // Convert.ToBoolean accepts a native boolean as well as a numeric result; with a
            // number, any nonzero value maps to true.
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsBackStyle BackStyle {
      get {
        if(this.IsConnected) {
          try {
            return (ObroVik.MSO.ADXMSFormsBackStyle)Convert.ToInt32(msfControl.GetType().InvokeMember("BackStyle", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // The fallback here is the transparent style, named explicitly rather than taken as the
        // enum's zero value.
        return ObroVik.MSO.ADXMSFormsBackStyle.fbsBackStyleTransparent;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("BackStyle", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool BordersSuppress {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String Caption {
      get {
        if(this.IsConnected) {
          try {
            // Same conversion as Accelerator: a null native caption reads back as an empty string.
            return Convert.ToString(msfControl.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return String.Empty;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    /// <summary>
    /// Read-only, with no setter. Unlike the writable properties, it carries no
    /// DesignerSerializationVisibility attribute.
    /// </summary>
    [Browsable(false), Description("")]
    public ObroVik.MSO.ADXMSFormsDisplayStyle DisplayStyle {
      get {
        if(this.IsConnected) {
          try {
            return (ObroVik.MSO.ADXMSFormsDisplayStyle)Convert.ToInt32(msfControl.GetType().InvokeMember("DisplayStyle", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // new on an enum yields its zero value, which may or may not be a named member. Most other
        // enum getters name their fallback explicitly instead.
        return new ObroVik.MSO.ADXMSFormsDisplayStyle();
      }
    }
  
    /// <summary>
    /// new hides the inherited Font, so code that holds a base-class reference reaches the base
    /// member, not this conversion.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new System.Drawing.Font Font {
      get {
        if(this.IsConnected) {
          try {
            // Fetches the native font object once, then reads each attribute from it with a
            // separate late-bound call.
            object fondDisp = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, new object[0]);
            // A null font object skips the conversion and falls through to return null.
            if(fondDisp != null) {
              bool bold = Convert.ToBoolean(fondDisp.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              short charSet = Convert.ToInt16(fondDisp.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              bool italic = Convert.ToBoolean(fondDisp.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              String name = Convert.ToString(fondDisp.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              // The size is read through decimal and narrowed to float below, so a native size of
              // 9.75 becomes 9.75f points.
              decimal size = Convert.ToDecimal(fondDisp.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              bool strikethrough = Convert.ToBoolean(fondDisp.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              bool underline = Convert.ToBoolean(fondDisp.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, fondDisp, new object[0]));
              // Starts from FontStyle.Regular, which is zero, and ORs in one flag for each true
              // attribute; for example, bold plus underline gives Bold | Underline, numerically 1
              // | 4 = 5.
              System.Drawing.FontStyle fontStyle = new System.Drawing.FontStyle();
              if(bold) fontStyle = fontStyle | System.Drawing.FontStyle.Bold;
              if(italic) fontStyle = fontStyle | System.Drawing.FontStyle.Italic;
              if(strikethrough) fontStyle = fontStyle | System.Drawing.FontStyle.Strikeout;
              if(underline) fontStyle = fontStyle | System.Drawing.FontStyle.Underline;
              // The size is taken in points, and the native character set is narrowed to byte for
              // the GDI charset argument. Each read creates a new Font, which the caller then owns
              // and should dispose.
              return new System.Drawing.Font(name, (float)size, fontStyle, System.Drawing.GraphicsUnit.Point, (byte)charSet);
            }
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // Reached when disconnected, when the native font object is null, or after a reported
        // failure.
        return null;
      }
      set {
        if(this.IsConnected) {
          try {
            // The setter edits the control's existing font object instead of building a new one,
            // then assigns that object back to the control at the end.
            object fondDisp = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, new object[0]);
            if(fondDisp != null) {
              // A null value throws here, inside the try, so the exception is reported through
              // DoError before any attribute has been written.
              fondDisp.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Name});
              fondDisp.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Size});
              // System.Drawing.Font has no weight property, so Weight is written as 0, and the
              // Bold flag written next is the only weight information passed on.
              fondDisp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, fondDisp, new object[] {0});
              fondDisp.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Bold});
              // GdiCharSet is a byte; it is widened to short, matching the Convert.ToInt16 the
              // getter uses to read it back.
              fondDisp.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, fondDisp, new object[] {(short)value.GdiCharSet});
              fondDisp.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Italic});
              fondDisp.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Strikeout});
              fondDisp.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, fondDisp, new object[] {value.Underline});
              // Assigning the edited object back to the control comes last. If an earlier write
              // throws, this step is skipped, but the attributes already written stay set on that
              // font object.
              msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, this.msfControl, new object[] {fondDisp});
            }
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontBold {
      get {
        if(this.IsConnected) {
          try {
            // The separate Font* properties read and write single attributes directly on the
            // control, without going through the font object used by Font.
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontBold", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontItalic {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontItalic", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }

    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String FontName {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToString(msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return String.Empty;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal FontSize {
      get {
        if(this.IsConnected) {
          try {
            // Returned as decimal; a disconnected or failed read gives 0.
            return Convert.ToDecimal(msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return new decimal();
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontSize", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }

    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontStrikethru {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontUnderline {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    /// <summary>
    /// Writing FontWeight directly is separate from the Font setter, which always writes Weight as
    /// 0.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public short FontWeight {
      get {
        if(this.IsConnected) {
          try {
            // Convert.ToInt16 throws OverflowException for values outside the short range; that
            // exception is caught and reported, and 0 is returned.
            return Convert.ToInt16(msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return 0;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("FontWeight", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public String GroupName {
      get {
        if(this.IsConnected) {
          try {
            // The group name passes straight through as a string; this wrapper runs no grouping
            // logic of its own.
            return Convert.ToString(msfControl.GetType().InvokeMember("GroupName", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return String.Empty;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("GroupName", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Locked {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsMultiSelect MultiSelect {
      get {
        if(this.IsConnected) {
          try {
            // Same unchecked enum cast as Alignment; the fallback is the single-select member.
            return (ObroVik.MSO.ADXMSFormsMultiSelect)Convert.ToInt32(msfControl.GetType().InvokeMember("MultiSelect", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return ObroVik.MSO.ADXMSFormsMultiSelect.fmsMultiSelectSingle;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("MultiSelect", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.Drawing.Image Picture {
      get {
        if(this.IsConnected) {
          try {
            // The as cast turns any result that isn't a StdPicture, including null, into null, so
            // the following type check fails and the getter returns null.
            object oleObj = msfControl.GetType().InvokeMember("Picture", BindingFlags.GetProperty, null, this.msfControl, new object[0]) as StdPicture;
            if(oleObj is StdPicture) {
              StdPicture tmpPict = oleObj as StdPicture;
              // FromHbitmap copies the bitmap behind the native picture's handle into a new GDI+
              // Image. The caller owns that Image, which doesn't track later changes to the native
              // picture.
              return System.Drawing.Image.FromHbitmap(new System.IntPtr(tmpPict.Handle));
            }
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return null;
      }
      set {
        if(this.IsConnected) {
          try {
            // Only Bitmap values are accepted. Any other Image type, or null, gives null from the
            // as cast, and the GetHbitmap call then throws NullReferenceException, which the catch
            // reports without touching the control.
            System.IntPtr pictHandle = ((System.Object)value as System.Drawing.Bitmap).GetHbitmap();
            
            StdPicture standardPicture = null;
            
            // Describes the GDI bitmap to OLE so that OleCreatePictureIndirect can wrap it as a
            // picture object the native control can take.
            Win32.PICTDESC pictureDesciption = new Win32.PICTDESC();
            pictureDesciption.cbSizeOfStruct = 20;  //sizeof(PICTDESC)
            pictureDesciption.picType = 1;  //PICTYPE_BITMAP
            pictureDesciption.handle1 = pictHandle.ToInt32();  //hImage
            pictureDesciption.handle2 = System.IntPtr.Zero.ToInt32();  //one unused item in union
            pictureDesciption.handle3 = System.IntPtr.Zero.ToInt32();  //one unused item in union
            
            //get IDispatch GUID
            System.Guid ipictureDispatchId = typeof(StdPicture).GUID;
            
            //create the Picture.
            Win32.OleCreatePictureIndirect(ref pictureDesciption, ref ipictureDispatchId, false, ref standardPicture);
            // The false argument passed to OleCreatePictureIndirect means the new picture object
            // doesn't own the bitmap handle. If creation leaves standardPicture null, the
            // control's current picture stays as it was.
            if(null != standardPicture) {
              msfControl.GetType().InvokeMember("Picture", BindingFlags.SetProperty, null, this.msfControl, new object[]{standardPicture});
            }
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsPicturePosition PicturePosition {
      get {
        if(this.IsConnected) {
          try {
            return (ObroVik.MSO.ADXMSFormsPicturePosition)Convert.ToInt32(msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return ObroVik.MSO.ADXMSFormsPicturePosition.fppPicturePositionLeftTop;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsButtonEffect SpecialEffect {
      get {
        if(this.IsConnected) {
          try {
            // Same unchecked enum cast; the fallback is the flat button effect.
            return (ObroVik.MSO.ADXMSFormsButtonEffect)Convert.ToInt32(msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return ObroVik.MSO.ADXMSFormsButtonEffect.fbeButtonEffectFlat;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObroVik.MSO.ADXMSFormsTextAlign TextAlign {
      get {
        if(this.IsConnected) {
          try {
            return (ObroVik.MSO.ADXMSFormsTextAlign)Convert.ToInt32(msfControl.GetType().InvokeMember("TextAlign", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // The TextAlign fallback is the enum's zero value, as with DisplayStyle, not an explicitly
        // named member.
        return new ObroVik.MSO.ADXMSFormsTextAlign();
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("TextAlign", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TripleState {
      get {
        if(this.IsConnected) {
          try {
            // With TripleState enabled, Value may read back as something other than a plain true
            // or false, which is one reason Value is exposed as an untyped object.
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("TripleState", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("TripleState", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
  
    /// <summary>
    /// Read-only with no serialization attribute, like DisplayStyle; disconnected or failed reads
    /// give false.
    /// </summary>
    [Browsable(false), Description("")]
    public bool Valid {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return false;
      }
    }
  
    /// <summary>
    /// new hides the inherited Value. The getter returns the native result unconverted, so its
    /// runtime type is whatever the late-bound call yields, and it is null when disconnected or
    /// after a failure.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new object Value {
      get {
        if(this.IsConnected) {
          try {
            return msfControl.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, this.msfControl, new object[0]);
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        return null;
      }
      set {
        if(this.IsConnected) {
          try {
            // The object is forwarded as-is, with no conversion to the native type on this side.
            msfControl.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }

    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WordWrap {
      get {
        if(this.IsConnected) {
          try {
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, this.msfControl, new object[0]));
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
        // As with the other boolean properties, false is both the fallback and a possible real
        // value, so a false result doesn't prove the read succeeded.
        return false;
      }
      set {
        if(this.IsConnected) {
          try {
            msfControl.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
          } catch(Exception ex) {
            this.Owner.MainModule.DoError(this as IMSFormsControl, ex);
          }
        }
      }
    }
    #endregion
  }
}
