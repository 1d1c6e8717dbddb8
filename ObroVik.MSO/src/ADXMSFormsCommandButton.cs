/*
 * Wraps one native MS Forms command button so .NET code can read and set its properties and
 * receive its events. Every property is read or written late-bound by name through reflection on
 * msfControl, and only while IsConnected is true. A failed call is passed to
 * Owner.MainModule.DoError and swallowed, and a getter then returns a fixed default. The native
 * control calls back through the explicit IMSFormsButtonEvents methods, which raise the matching
 * .NET events with this wrapper as sender. Each event's handlers are held in a private delegate
 * field that the event's add and remove accessors maintain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObroVik.MSO
{
  /// <summary>
  /// Sealed, and it implements IMSFormsButtonEvents so native callbacks can reach it.
  /// ClassInterfaceType.None means COM clients see only the interfaces the class implements, not a
  /// generated class interface. The Guid attribute fixes its COM class identity.
  /// </summary>
  [Guid("C639ACEE-7193-4de2-8810-F1D78DAB98EE")]
  [ClassInterface(ClassInterfaceType.None)]
  [ToolboxItem(false)]
  [ToolboxBitmapAttribute(typeof(ADXMSFormsCommandButton), "MSFCommandButton.bmp")]
  [DefaultEvent("Click")]
  [DesignerAttribute(typeof(ADXMSFormsControlDesigner))]
  public sealed class ADXMSFormsCommandButton : ADXMSFormsControl, IMSFormsButtonEvents
  {
    /// <summary>
    /// Backing delegate for BeforeDragOver; it is null until a handler is added, and the matching
    /// IMSFormsButtonEvents method checks it for null before invoking.
    /// </summary>
    private OBDELIXMsfBeforeDragOver_EventHandler _BeforeDragOver;
    [Category("Control"), Description("")]
    public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver
    {
      // Synchronized locks on this instance for the accessor, so concurrent add and remove calls
      // cannot interleave and lose a handler. Delegate.Combine returns a new delegate, so the
      // stored chain is replaced rather than changed in place.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _BeforeDragOver = (OBDELIXMsfBeforeDragOver_EventHandler)System.Delegate.Combine(_BeforeDragOver, value); }
      // Delegate.Remove drops the last matching occurrence of value. Removing a handler that was
      // never added leaves the chain unchanged, and removing the only one sets the field back to
      // null.
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _BeforeDragOver = (OBDELIXMsfBeforeDragOver_EventHandler)System.Delegate.Remove(_BeforeDragOver, value); }
    }

    /// <summary>
    /// Same accessor pattern as BeforeDragOver; the handler type carries the drop action in
    /// addition to the drag arguments.
    /// </summary>
    private OBDELIXMsfBeforeDropOrPaste_EventHandler _BeforeDropOrPaste;
    [Category("Control"), Description("")]
    public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _BeforeDropOrPaste = (OBDELIXMsfBeforeDropOrPaste_EventHandler)System.Delegate.Combine(_BeforeDropOrPaste, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _BeforeDropOrPaste = (OBDELIXMsfBeforeDropOrPaste_EventHandler)System.Delegate.Remove(_BeforeDropOrPaste, value); }
    }

    /// <summary>
    /// Click is the one event here typed as the standard EventHandler; its handlers receive
    /// EventArgs.Empty instead of native arguments.
    /// </summary>
    private System.EventHandler _Click;
    [Category("Control"), Description("")]
    public event System.EventHandler Click
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _Click = (System.EventHandler)System.Delegate.Combine(_Click, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _Click = (System.EventHandler)System.Delegate.Remove(_Click, value); }
    }

    private OBDELIXMsfDblClick_EventHandler _DblClick;
    [Category("Control"), Description("")]
    public event OBDELIXMsfDblClick_EventHandler DblClick
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _DblClick = (OBDELIXMsfDblClick_EventHandler)System.Delegate.Combine(_DblClick, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _DblClick = (OBDELIXMsfDblClick_EventHandler)System.Delegate.Remove(_DblClick, value); }
    }

    /// <summary>
    /// Error handlers receive the native error number, description, code, source, help file, help
    /// context and a cancelDisplay argument, all forwarded unchanged.
    /// </summary>
    private OBDELIXMsfError_EventHandler _Error;
    [Category("Control"), Description("")]
    public event OBDELIXMsfError_EventHandler Error
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _Error = (OBDELIXMsfError_EventHandler)System.Delegate.Combine(_Error, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _Error = (OBDELIXMsfError_EventHandler)System.Delegate.Remove(_Error, value); }
    }

    private OBDELIXMsfKeyDown_EventHandler _KeyDown;
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyDown_EventHandler KeyDown
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _KeyDown = (OBDELIXMsfKeyDown_EventHandler)System.Delegate.Combine(_KeyDown, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _KeyDown = (OBDELIXMsfKeyDown_EventHandler)System.Delegate.Remove(_KeyDown, value); }
    }

    private OBDELIXMsfKeyPress_EventHandler _KeyPress;
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyPress_EventHandler KeyPress
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _KeyPress = (OBDELIXMsfKeyPress_EventHandler)System.Delegate.Combine(_KeyPress, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _KeyPress = (OBDELIXMsfKeyPress_EventHandler)System.Delegate.Remove(_KeyPress, value); }
    }

    private OBDELIXMsfKeyUp_EventHandler _KeyUp;
    [Category("Control"), Description("")]
    public event OBDELIXMsfKeyUp_EventHandler KeyUp
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _KeyUp = (OBDELIXMsfKeyUp_EventHandler)System.Delegate.Combine(_KeyUp, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _KeyUp = (OBDELIXMsfKeyUp_EventHandler)System.Delegate.Remove(_KeyUp, value); }
    }

    private OBDELIXMsfMouseDown_EventHandler _MouseDown;
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseDown_EventHandler MouseDown
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _MouseDown = (OBDELIXMsfMouseDown_EventHandler)System.Delegate.Combine(_MouseDown, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _MouseDown = (OBDELIXMsfMouseDown_EventHandler)System.Delegate.Remove(_MouseDown, value); }
    }

    private OBDELIXMsfMouseMove_EventHandler _MouseMove;
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseMove_EventHandler MouseMove
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _MouseMove = (OBDELIXMsfMouseMove_EventHandler)System.Delegate.Combine(_MouseMove, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _MouseMove = (OBDELIXMsfMouseMove_EventHandler)System.Delegate.Remove(_MouseMove, value); }
    }

    private OBDELIXMsfMouseUp_EventHandler _MouseUp;
    [Category("Control"), Description("")]
    public event OBDELIXMsfMouseUp_EventHandler MouseUp
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _MouseUp = (OBDELIXMsfMouseUp_EventHandler)System.Delegate.Combine(_MouseUp, value); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _MouseUp = (OBDELIXMsfMouseUp_EventHandler)System.Delegate.Remove(_MouseUp, value); }
    }

    /// <summary>
    /// Created by InitializeComponent, which both constructors call.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Set by the first Dispose call made with disposing true, so the guarded block in Dispose runs
    /// at most once.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// container.Add(this) registers the component with the container, which disposes it along with
    /// its other components and gives it a site. A null container throws here, before
    /// InitializeComponent runs.
    /// </summary>
    public ADXMSFormsCommandButton(System.ComponentModel.IContainer container) : base()
    {
      disposed = false;
      container.Add(this);
      InitializeComponent();
    }

    public ADXMSFormsCommandButton() : base()
    {
      disposed = false;
      InitializeComponent();
    }

    /// <summary>
    /// Only the first call with disposing true sets the flag. Later calls, and calls with disposing
    /// false, skip that block, while base.Dispose is reached on every call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && !disposed)
      {
        disposed = true;
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }

    /// <summary>
    /// The IID of the native command button's events interface, on which the base class advises this
    /// wrapper.
    /// </summary>
    internal override string GetGUID()
    {
      return "7B020EC1-AF6C-11CE-9F46-00AA00574A4F";
    }

    /// <summary>
    /// ProgID string for the native control class this wrapper stands for, returned alongside the
    /// events IID from GetGUID.
    /// </summary>
    internal override string GetVersionIndependentProgID()
    {
      return "Forms.CommandButton";
    }

    /// <summary>
    /// Constant identifying which kind of native control this wrapper represents.
    /// </summary>
    [Browsable(false), Description("")]
    public override OBDELIXNativeMSFControl ControlType
    {
      get
      {
        return OBDELIXNativeMSFControl.msfCommandButton;
      }
    }

    /// <summary>
    /// Like every property below, Accelerator is marked non-browsable and hidden from designer
    /// serialization, so its value lives only in the native control. The getter returns a default
    /// when disconnected or after a reported error, and the setter does nothing while disconnected.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Accelerator
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToString(this.msfControl.GetType().InvokeMember("Accelerator", BindingFlags.GetProperty, null, this.msfControl, null));
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        // The empty string is returned both when disconnected and after an error, so the getter
        // alone cannot tell these apart from a real empty accelerator.
        return string.Empty;
      }
      set
      {
        try
        {
          if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("Accelerator", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
    
    /// <summary>
    /// Convert.ToBoolean turns whatever the late-bound call returns into a bool; false is the
    /// fallback.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AutoSize
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// The native value goes through Convert.ToInt32 and is cast to ADXMSFormsBackStyle with no
    /// range check, so an integer with no matching member still comes back as that enum type. The
    /// setter passes the boxed enum value itself.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ADXMSFormsBackStyle BackStyle
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return (ADXMSFormsBackStyle) Convert.ToInt32(this.msfControl.GetType().InvokeMember("BackStyle", BindingFlags.GetProperty, null, this.msfControl, null));
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        // Fallback returned both when disconnected and after an error.
        return ADXMSFormsBackStyle.fbsBackStyleTransparent;
      }
      set
      {
        try
        {
          if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("BackStyle", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// The setter passes value unchanged, including null, to the native Caption property.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Caption
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToString(this.msfControl.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Builds a System.Drawing.Font from the native font object's separate attributes instead of
    /// returning that object. The setter copies the attributes the other way.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Font Font
    {
      get
      {
        try
        {
          if (this.IsConnected)
          {
            // The native font object is read once, and all seven attributes come from it; if the
            // control returns null, the getter returns null.
            object tmpFont = this.msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, null);
            if (tmpFont != null)
            {
              bool fBold = Convert.ToBoolean(
                tmpFont.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, tmpFont, null));
              short charSet = Convert.ToInt16(
                tmpFont.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, tmpFont, null));
              bool italic = Convert.ToBoolean(
                tmpFont.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, tmpFont, null));
              string name = Convert.ToString(
                tmpFont.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, tmpFont, null));
              // Size is read as a decimal and narrowed to float for the Font constructor; for
              // example, 9.75 becomes 9.75f.
              decimal size = Convert.ToDecimal(
                tmpFont.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, tmpFont, null));
              bool strikethru = Convert.ToBoolean(
                tmpFont.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, tmpFont, null));
              bool underline = Convert.ToBoolean(
                tmpFont.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, tmpFont, null));
              // Style flags are OR-ed onto Regular. For example, Bold and Underline true with
              // Italic and Strikethrough false gives Bold | Underline, and all four false leaves
              // Regular.
              FontStyle fontStyle = FontStyle.Regular;
              if (fBold) fontStyle |= FontStyle.Bold;
              if (italic) fontStyle |= FontStyle.Italic;
              if (strikethru) fontStyle |= FontStyle.Strikeout;
              if (underline) fontStyle |= FontStyle.Underline;
              // The size is taken as points, and charSet is narrowed from short to byte for the
              // GDI character-set argument.
              return new Font(name, (float)size, fontStyle, GraphicsUnit.Point, (byte)charSet);
            }
          }
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        // Null is returned when disconnected, when the native font is null, or after a reported
        // error.
        return null;
      }
      // Edits the control's existing native font object in place and then assigns it back. A null
      // value throws at value.Name before anything is written; the catch reports that through
      // DoError.
      set
      {
        try
        {
          if (this.IsConnected)
          {
            object tmpFont = this.msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, null);
            if (tmpFont != null)
            {
              tmpFont.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Name});
              tmpFont.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Size});
              // Weight is reset to 0 before Bold is written, so the Bold write that follows is the
              // last boldness-related setting applied from value.
              tmpFont.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmpFont, new object[] {0});
              tmpFont.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Bold});
              // GdiCharSet is a byte; it is widened to short, the same width the getter reads back
              // with Convert.ToInt16.
              tmpFont.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, tmpFont, new object[] {(short)value.GdiCharSet});
              tmpFont.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Italic});
              tmpFont.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Strikeout});
              tmpFont.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, tmpFont, new object[] {value.Underline});
              // Assigning the edited object back to the control's Font property is the last step;
              // the getter reads from that same property.
              this.msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, this.msfControl, new object[] {tmpFont});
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
    /// A separate late-bound property from Font; writing it does not go through the Font setter's
    /// attribute copy.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontBold
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontBold", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
    
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontItalic
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontItalic", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Reads and writes the native FontName property directly, independent of the Font property's
    /// object round trip.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string FontName
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToString(this.msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// The getter converts the native value with Convert.ToDecimal and falls back to 0. The setter
    /// passes the boxed decimal unchanged.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal FontSize
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToDecimal(this.msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontSize", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
    
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontStrikethru
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
    
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FontUnderline
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Converted with Convert.ToInt16; 0 is the fallback when disconnected or after an error.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public short FontWeight
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToInt16(this.msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("FontWeight", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
        
    /// <summary>
    /// Boolean property forwarded by name; false is the fallback.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Locked
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Returns a Bitmap built from the native picture's handle, or null.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Image Picture
    {
      get
      {
        try
        {
          if (this.IsConnected)
          {
            // The `as` cast yields null for a null result or one that is not a StdPicture, so the
            // check below then fails and the getter returns null.
            object tmpPicture =
              this.msfControl.GetType().InvokeMember("Picture", BindingFlags.GetProperty, null, this.msfControl,
                                                     null) as StdPicture;
            if (tmpPicture is StdPicture)
            {
              StdPicture tmpStdPicture = tmpPicture as StdPicture;
              // Handle is an int and is widened to IntPtr for Bitmap.FromHbitmap, which builds a
              // new Bitmap from that GDI handle.
              return Bitmap.FromHbitmap(new IntPtr(tmpStdPicture.Handle));
            }
          }
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        return null;
      }
      // The setter turns a Bitmap into an OLE picture object and assigns that to the native
      // Picture property.
      set
      {
        try
        {
          if (this.IsConnected)
          {
            // The `as Bitmap` cast gives null for a null value or a non-Bitmap Image; GetHbitmap
            // then throws, and the catch reports it through DoError with nothing assigned.
            IntPtr hbitmap = (value as Bitmap).GetHbitmap();
            StdPicture pPict = null;
            var pd = new Win32.PICTDESC();
            // The size and type fields get the fixed values shown. handle1 carries the bitmap
            // handle as a 32-bit int, and the remaining two handle slots are zero.
            pd.cbSizeOfStruct = 20;
            pd.picType = 1;
            pd.handle1 = hbitmap.ToInt32();
            pd.handle2 = IntPtr.Zero.ToInt32();
            pd.handle3 = IntPtr.Zero.ToInt32();
            // riid requests the StdPicture interface, so the created object comes back in pPict
            // typed for direct assignment.
            Guid riid = typeof (StdPicture).GUID;
            Win32.OleCreatePictureIndirect(ref pd, ref riid, false, ref pPict);
            // If creation left pPict null, the native Picture property is not touched.
            if (pPict != null)
              this.msfControl.GetType().InvokeMember("Picture", BindingFlags.SetProperty, null, this.msfControl,
                                                     new object[] {pPict});
          }
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }  
    
    /// <summary>
    /// Same integer-cast enum pattern as BackStyle; LeftTop is the fallback.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ADXMSFormsPicturePosition PicturePosition
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return (ADXMSFormsPicturePosition) Convert.ToInt32(this.msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.GetProperty, null, this.msfControl, null));
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
        return ADXMSFormsPicturePosition.fppPicturePositionLeftTop;
      }
      set
      {
        try
        {
          if (this.IsConnected)
            this.msfControl.GetType().InvokeMember("PicturePosition", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
          
    /// <summary>
    /// Boolean property forwarded by name; false is the fallback when disconnected or after an
    /// error.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TakeFocusOnClick
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("TakeFocusOnClick", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("TakeFocusOnClick", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Returns the late-bound result without conversion, so callers get whatever type the native
    /// Value property yields; null is the fallback.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object Value
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return this.msfControl.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, this.msfControl, null);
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
            this.msfControl.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }
    
    /// <summary>
    /// Boolean property forwarded by name; false is the fallback.
    /// </summary>
    [Browsable(false), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool WordWrap
    {
      get
      {
        try
        {
          if (this.IsConnected)
            return Convert.ToBoolean(this.msfControl.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, this.msfControl, null));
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
            this.msfControl.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, ex);
        }
      }
    }

    /// <summary>
    /// Called by the native control and forwards every argument unchanged, with this wrapper as
    /// sender. With no subscribers it returns at once. A handler exception is wrapped with
    /// OBDELIXExternalException.Wrap and passed to DoError rather than propagating back to the
    /// native caller. Property errors, by contrast, go to DoError unwrapped.
    /// </summary>
    void IMSFormsButtonEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift)
    {
      if (_BeforeDragOver != null)
      {
        try
        {
          _BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// Same dispatch pattern as BeforeDragOver; the action argument is passed in the position after
    /// cancel.
    /// </summary>
    void IMSFormsButtonEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift)
    {
      if (_BeforeDropOrPaste != null)
      {
        try
        {
          _BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// The native Click carries no arguments, so handlers receive EventArgs.Empty.
    /// </summary>
    void IMSFormsButtonEvents.Click()
    {
      if (_Click != null)
      {
        try
        {
          _Click(this, System.EventArgs.Empty);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// The cancel object is handed to handlers as received.
    /// </summary>
    void IMSFormsButtonEvents.DblClick(object cancel)
    {
      if (_DblClick != null)
      {
        try
        {
          _DblClick(this, cancel);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// sCode and helpContext arrive as long and are forwarded with the other arguments in the same
    /// order.
    /// </summary>
    void IMSFormsButtonEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay)
    {
      if (_Error != null)
      {
        try
        {
          _Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// keyCode arrives as an object and shift as a short; both are forwarded unchanged.
    /// </summary>
    void IMSFormsButtonEvents.KeyDown(object keyCode, short shift)
    {
      if (_KeyDown != null)
      {
        try
        {
          _KeyDown(this, keyCode, shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// keyAscii is passed to handlers as the object received from the native side.
    /// </summary>
    void IMSFormsButtonEvents.KeyPress(object keyAscii)
    {
      if (_KeyPress != null)
      {
        try
        {
          _KeyPress(this, keyAscii);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// Same forwarding as KeyDown.
    /// </summary>
    void IMSFormsButtonEvents.KeyUp(object keyCode, short shift)
    {
      if (_KeyUp != null)
      {
        try
        {
          _KeyUp(this, keyCode, shift);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// Button, shift and the float coordinates are forwarded in the order the native side supplies
    /// them.
    /// </summary>
    void IMSFormsButtonEvents.MouseDown(short button, short shift, float x, float y)
    {
      if (_MouseDown != null)
      {
        try
        {
          _MouseDown(this, button, shift, x, y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// Same argument order as MouseDown.
    /// </summary>
    void IMSFormsButtonEvents.MouseMove(short button, short shift, float x, float y)
    {
      if (_MouseMove != null)
      {
        try
        {
          _MouseMove(this, button, shift, x, y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
    
    /// <summary>
    /// Same argument order as MouseDown; handler exceptions are wrapped and reported as in the
    /// other event methods.
    /// </summary>
    void IMSFormsButtonEvents.MouseUp(short button, short shift, float x, float y)
    {
      if (_MouseUp != null)
      {
        try
        {
          _MouseUp(this, button, shift, x, y);
        }
        catch (Exception ex)
        {
          Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
        }
      }
    }
  }
}
