using System;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
  [Guid("25125928-3B94-462f-83E1-67E5C9591FBC")]
  [ClassInterface(ClassInterfaceType.None)]
  [ToolboxBitmap(typeof(ADXMSFormsListBox), "MSFListBox.bmp")]
  [ToolboxItem(false),
DesignerAttribute(typeof(ObroVik.MSO.ADXMSFormsControlDesigner)),
   DefaultEvent("Change"),
  ]
  public sealed class ADXMSFormsListBox : ADXMSFormsControl, ObroVik.MSO.IMSFormsListBoxEvents
  {
    private System.ComponentModel.Container components = null;
    private bool disposed = false;

    public ADXMSFormsListBox(System.ComponentModel.IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
    }

    public ADXMSFormsListBox()
    {
      ///
      /// This call is required by the Windows.Forms Designer.
      ///
      InitializeComponent();
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && !disposed)
      {
        disposed = true;
      }
      base.Dispose(disposing);
    }

    #region MSForms methods & properties

    internal override string GetGUID() {
      return "8BD21D22-EC42-11CE-9E0D-00AA006002F3";
    }

    internal override string GetVersionIndependentProgID() {
      return "Forms.ListBox";
    }

    [BrowsableAttribute(false), Description("")]
    public override OBDELIXNativeMSFControl ControlType
    {
      get {
        return OBDELIXNativeMSFControl.msfListBox;
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public Color BorderColor {
      get {
        try {
          if (IsConnected)
            return ColorTranslator.FromOle(Convert.ToInt32(msfControl.GetType().InvokeMember("BorderColor", BindingFlags.GetProperty, null, msfControl, null)));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return Color.Silver;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("BorderColor", BindingFlags.SetProperty, null, msfControl, new object[] {ColorTranslator.ToOle(value)});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool BordersSuppress {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsBorderStyle BorderStyle {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsBorderStyle)Convert.ToInt32(msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsBorderStyle.fbsBorderStyleNone;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object BoundColumn {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("BoundColumn", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("BoundColumn", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public int ColumnCount {
      get {
        try {
          if (IsConnected)
            return Convert.ToInt32(msfControl.GetType().InvokeMember("ColumnCount", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return 0;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ColumnCount", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool ColumnHeads {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("ColumnHeads", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ColumnHeads", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public string ColumnWidths {
      get {
        try {
          if (IsConnected)
            return Convert.ToString(msfControl.GetType().InvokeMember("ColumnWidths", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return string.Empty;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ColumnWidths", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false)]
    public ADXMSFormsDisplayStyle DisplayStyle {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsDisplayStyle)Convert.ToInt32(msfControl.GetType().InvokeMember("DisplayStyle", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return default(ADXMSFormsDisplayStyle);
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public System.Drawing.Font Font {
      get {
        try {
          if (IsConnected)
          {
            object propVal = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, null);
            if (propVal != null) {
              bool Bold = Convert.ToBoolean(propVal.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, propVal, null));
              short CharSet = Convert.ToInt16(propVal.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, propVal, null));
              bool Italic = Convert.ToBoolean(propVal.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, propVal, null));
              string Name = Convert.ToString(propVal.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, propVal, null));
              decimal Size = Convert.ToDecimal(propVal.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, propVal, null));
              bool Strikethrough = Convert.ToBoolean(propVal.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, propVal, null));
              bool Underline = Convert.ToBoolean(propVal.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, propVal, null));
              FontStyle fs = FontStyle.Regular;
              if (Bold)
                fs |= FontStyle.Bold;
              if (Italic)
                fs |= FontStyle.Italic;
              if (Strikethrough)
                fs |= FontStyle.Strikeout;
              if (Underline)
                fs |= FontStyle.Underline;
              return new Font(Name, (float)Size, fs, GraphicsUnit.Point, (byte)CharSet);
            }
          }
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected) {
            object propVal = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, null);
            if (propVal != null) {
              propVal.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, propVal, new object[] {value.Name});
              propVal.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, propVal, new object[] {value.Size});
              propVal.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, propVal, new object[] {0});
              propVal.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, propVal, new object[] {value.Bold});
              propVal.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, propVal, new object[] {(short)value.GdiCharSet});
              propVal.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, propVal, new object[] {value.Italic});
              propVal.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, propVal, new object[] {value.Strikeout});
              propVal.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, propVal, new object[] {value.Underline});
              msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, msfControl, new object[] {propVal});
            }
          }
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool FontBold {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontBold", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool FontItalic {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontItalic", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public string FontName {
      get {
        try {
          if (IsConnected)
            return Convert.ToString(msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return string.Empty;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public decimal FontSize {
      get {
        try {
          if (IsConnected)
             return Convert.ToDecimal(msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return 0;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontSize", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool FontStrikethru {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool FontUnderline {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public short FontWeight {
      get {
        try {
          if (IsConnected)
            return Convert.ToInt16(msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return 0;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("FontWeight", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsIMEMode IMEMode {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsIMEMode)Convert.ToInt32(msfControl.GetType().InvokeMember("IMEMode", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsIMEMode.fimIMEModeNoControl;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("IMEMode", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool IntegralHeight {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("IntegralHeight", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("IntegralHeight", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false)]
    public int ListCount {
      get {
        try {
          if (IsConnected)
            return Convert.ToInt32(msfControl.GetType().InvokeMember("ListCount", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return 0;
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object ListCursor {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("ListCursor", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ListCursor", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object ListIndex {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("ListIndex", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ListIndex", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsListStyle ListStyle {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsListStyle)Convert.ToInt32(msfControl.GetType().InvokeMember("ListStyle", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsListStyle.flsListStylePlain;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ListStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object ListWidth {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("ListWidth", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("ListWidth", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public bool Locked {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsMatchEntry MatchEntry {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsMatchEntry)Convert.ToInt32(msfControl.GetType().InvokeMember("MatchEntry", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsMatchEntry.fmeMatchEntryFirstLetter;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("MatchEntry", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsMultiSelect MultiSelect {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsMultiSelect)Convert.ToInt32(msfControl.GetType().InvokeMember("MultiSelect", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsMultiSelect.fmsMultiSelectSingle;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("MultiSelect", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsButtonEffect SpecialEffect {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsButtonEffect)Convert.ToInt32(msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return ADXMSFormsButtonEffect.fbeButtonEffectFlat;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public string Text {
      get {
        try {
          if (IsConnected)
            return Convert.ToString(msfControl.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return string.Empty;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public ADXMSFormsTextAlign TextAlign {
      get {
        try {
          if (IsConnected)
            return (ADXMSFormsTextAlign)Convert.ToInt32(msfControl.GetType().InvokeMember("TextAlign", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return default(ADXMSFormsTextAlign);
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("TextAlign", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object TextColumn {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("TextColumn", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("TextColumn", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object TopIndex {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("TopIndex", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("TopIndex", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description(""), BrowsableAttribute(false)]
    public bool Valid {
      get {
        try {
          if (IsConnected)
            return Convert.ToBoolean(msfControl.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, msfControl, null));
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return false;
      }
    }

    [Description(""), BrowsableAttribute(false),
#if VS2003
#else
    DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
#endif
    ]
    public object Value {
      get {
        try {
          if (IsConnected)
            return msfControl.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, msfControl, null);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
        return null;
      }
      set {
        try {
          if (IsConnected)
            msfControl.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, msfControl, new object[] {value});
        }
        catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      }
    }

    [Description("")]
    public void AddItem(object pvargItem, object pvargIndex) {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("AddItem", BindingFlags.InvokeMethod, null, msfControl, new object[] {pvargItem, pvargIndex});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }

    [Description("")]
    public void Clear() {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, msfControl, null);
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }

    [Description("")]
    public object GetColumn(object pvargColumn, object pvargIndex) {
      try {
        if (IsConnected)
          return msfControl.GetType().InvokeMember("Column", BindingFlags.GetProperty, null, msfControl, new object[] {pvargColumn, pvargIndex});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      return null;
    }

    [Description("")]
    public object GetList(object pvargIndex, object pvargColumn) {
      try {
        if (IsConnected)
          return msfControl.GetType().InvokeMember("List", BindingFlags.GetProperty, null, msfControl, new object[] {pvargIndex, pvargColumn});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      return null;
    }

    [Description("")]
    public bool GetSelected(object pvargIndex) {
      try {
        if (IsConnected)
          return Convert.ToBoolean(msfControl.GetType().InvokeMember("Selected", BindingFlags.GetProperty, null, msfControl, new object[] {pvargIndex}));
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
      return false;
    }

    [Description("")]
    public void RemoveItem(object pvargIndex) {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("RemoveItem", BindingFlags.InvokeMethod, null, msfControl, new object[] {pvargIndex});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }

    [Description("")]
    public void SetColumn(object pvargColumn, object pvargIndex, object pvargValue) {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("Column", BindingFlags.SetProperty, null, msfControl, new object[] {pvargColumn, pvargIndex, pvargValue});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }

    [Description("")]
    public void SetList(object pvargIndex, object pvargColumn, object pvargValue) {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("List", BindingFlags.SetProperty, null, msfControl, new object[] {pvargIndex, pvargColumn, pvargValue});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }

    [Description("")]
    public void SetSelected(object pvargIndex, bool pfvb) {
      try {
        if (IsConnected)
          msfControl.GetType().InvokeMember("Selected", BindingFlags.SetProperty, null, msfControl, new object[] {pvargIndex, pfvb});
      }
      catch (Exception ex){Owner.MainModule.DoError(this, ex);}
    }
    #endregion

    #region IMSFormsListBoxEvents Members
    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;

    void ObroVik.MSO.IMSFormsListBoxEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift) {
      if (this.BeforeDragOver != null)
        try {
          this.BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;

    void ObroVik.MSO.IMSFormsListBoxEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift) {
      if (this.BeforeDropOrPaste != null)
        try {
          this.BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event System.EventHandler Change;

    void ObroVik.MSO.IMSFormsListBoxEvents.Change() {
      if (this.Change != null)
        try {
          this.Change(this, EventArgs.Empty);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event System.EventHandler Click;

    void ObroVik.MSO.IMSFormsListBoxEvents.Click() {
      if (this.Click != null)
        try {
          this.Click(this, EventArgs.Empty);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfDblClick_EventHandler DblClick;

    void ObroVik.MSO.IMSFormsListBoxEvents.DblClick(object cancel) {
      if (this.DblClick != null)
        try {
          this.DblClick(this, cancel);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfError_EventHandler Error;

    void ObroVik.MSO.IMSFormsListBoxEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay) {
      if (this.Error != null)
        try {
          this.Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfKeyDown_EventHandler KeyDown;

    void ObroVik.MSO.IMSFormsListBoxEvents.KeyDown(object keyCode, short shift) {
      if (this.KeyDown != null)
        try {
          this.KeyDown(this, keyCode, shift);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfKeyPress_EventHandler KeyPress;

    void ObroVik.MSO.IMSFormsListBoxEvents.KeyPress(object keyAscii) {
      if (this.KeyPress != null)
        try {
          this.KeyPress(this, keyAscii);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfKeyUp_EventHandler KeyUp;

    void ObroVik.MSO.IMSFormsListBoxEvents.KeyUp(object keyCode, short shift) {
      if (this.KeyUp != null)
        try {
          this.KeyUp(this, keyCode, shift);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfMouseDown_EventHandler MouseDown;

    void ObroVik.MSO.IMSFormsListBoxEvents.MouseDown(short button, short shift, float x, float y) {
      if (this.MouseDown != null)
        try {
          this.MouseDown(this, button, shift, x, y);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfMouseMove_EventHandler MouseMove;

    void ObroVik.MSO.IMSFormsListBoxEvents.MouseMove(short button, short shift, float x, float y) {
      if (this.MouseMove != null)
        try {
          this.MouseMove(this, button, shift, x, y);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }

    [Description(""), Category("Control")]
    public event ObroVik.MSO.OBDELIXMsfMouseUp_EventHandler MouseUp;

    void ObroVik.MSO.IMSFormsListBoxEvents.MouseUp(short button, short shift, float x, float y) {
      if (this.MouseUp != null)
        try {
          this.MouseUp(this, button, shift, x, y);
        }
        catch (Exception ex){Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));}
    }
    #endregion
  }
}
