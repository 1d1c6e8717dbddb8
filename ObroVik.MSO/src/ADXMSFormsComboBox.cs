/*
 * Wraps a Microsoft Forms combo box hosted in Office so that Windows Forms code can read and
 * change its settings, call its list and clipboard methods, and receive its events. Every property
 * and method reaches the native object held in msfControl through late-bound Type.InvokeMember
 * calls, and does so only while IsConnected is true. Otherwise it does nothing, and getters return
 * a fixed fallback. Exceptions from those calls are caught and handed to Owner.MainModule.DoError
 * rather than thrown to the caller. Events travel the other way: the native control calls the
 * IMSFormsComboBoxEvents members, and each one raises the matching .NET event with this wrapper as
 * sender.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Drawing;

namespace ObroVik.MSO
{
/// <summary>
///   Provides Windows Forms programmatic access to the Microsoft Office Combobox control.
/// </summary>
[ToolboxBitmap(typeof(ADXMSFormsComboBox), "MSFComboBox.bmp"), Guid("C7CD6FE3-201F-4966-9DD5-15ABEBA0B6DE")]
[ClassInterface(ClassInterfaceType.None), DefaultEvent("Change"), ToolboxItem(false), Designer(typeof(ADXMSFormsControlDesigner))]
public sealed class ADXMSFormsComboBox : ADXMSFormsControl, IMSFormsComboBoxEvents
{
	/// <summary>
	///   Occurs when a drag-and-drop operation is in progress over the control.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;

	/// <summary>
	///   Occurs when the user drags and drops or pastes an object onto the control.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;

	/// <summary>
	///   Occurs when the value within the combo box changes.
	/// </summary>
	[Category("Control"), Description("")]
	public event EventHandler Change;

	/// <summary>
	///   Occurs when the user presses and then releases a mouse button over a control.
	/// </summary>
	[Category("Control"), Description("")]
	public event EventHandler Click;

	/// <summary>
	///   Occurs when the user presses and releases a mouse button and then presses and releases it again over the same object.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfDblClick_EventHandler DblClick;

	/// <summary>
	///   Occurs when the drop button on the combo box is clicked.
	/// </summary>
	[Category("Control"), Description("")]
	public event EventHandler DropButtonClick;

	/// <summary>
	///   Occurs when Microsoft Forms in the Microsoft Office detects errors that can't be returned to calling procedure.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfError_EventHandler Error;

	/// <summary>
	///   Occurs when the user presses a key while an object has the focus.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfKeyDown_EventHandler KeyDown;

	/// <summary>
	///   Occurs when the user presses and releases an ANSI key.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfKeyPress_EventHandler KeyPress;

	/// <summary>
	///   Occurs when the user releases a key while an object has the focus.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfKeyUp_EventHandler KeyUp;

	/// <summary>
	///   Occurs when the user presses a mouse button.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfMouseDown_EventHandler MouseDown;

	/// <summary>
	///   Occurs when the user moves the mouse
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfMouseMove_EventHandler MouseMove;

	/// <summary>
	///   Occurs when the user releases a mouse button.
	/// </summary>
	[Category("Control"), Description("")]
	public event OBDELIXMsfMouseUp_EventHandler MouseUp;

	/// <summary>
	/// Component container that InitializeComponent creates. Both constructors call
	/// InitializeComponent, so this field is non-null once construction finishes.
	/// </summary>
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Becomes true on the first Dispose(true) call and is never reset. A later call therefore
	/// skips the inner block but still goes on to base.Dispose.
	/// </summary>
	private bool disposed = false;

    /// <summary>
    ///   Designer support constructor.
    /// </summary>
    public ADXMSFormsComboBox(IContainer container)
    {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
        container.Add(this);
        // The container argument must be non-null. Add is called on it before InitializeComponent,
        // so a null argument throws before the component container exists. Registering with the
        // container means that disposing the container also disposes this wrapper, as IContainer
        // implementations such as Container do for the components they hold.
        InitializeComponent();
    }
    /// <summary>
    ///   Designer support constructor.
    /// </summary>
    public ADXMSFormsComboBox()
    {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
        InitializeComponent();
    }
	/// <summary>
	///   Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Only a managed dispose, with disposing true, touches the flag. A call with disposing
		// false goes straight to base.Dispose without reading or setting it.
		if(disposing)
		{
			if(!disposed)
			{
				disposed = true;
			}
		}
		// The base class cleanup runs on every call: first or repeated, managed or not.
		base.Dispose(disposing);
	}
	/// <summary>
	/// Creates the Container held in the components field and adds no child components to it.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
	}
	/// <summary>
	/// The IID of the native combo box's events interface, on which the base class advises this
	/// wrapper.
	/// </summary>
	internal override string GetGUID()
	{
		return "8BD21D32-EC42-11CE-9E0D-00AA006002F3";
	}
	/// <summary>
	/// Overrides the base hook with the version-independent ProgID of the Forms combo box. This is
	/// a fixed string with no version suffix.
	/// </summary>
	internal override string GetVersionIndependentProgID()
	{
		return "Forms.ComboBox";
	}
	/// <summary>
	///   Return the Id of there control
	/// </summary>
	[Browsable(false), Description("")]
	public override OBDELIXNativeMSFControl ControlType
	{
		// Returns msfComboBox whether or not a native control is connected. It never touches
		// msfControl, so it can be read at any time.
		get
		{
			return OBDELIXNativeMSFControl.msfComboBox;
		}
	}
	/// <summary>
	/// Overrides the base connection hook with no action. The wrapper's only own state is the
	/// components and disposed fields, and neither of them depends on the connection.
	/// </summary>
	internal override void OnConnection(bool connected)
	{
	}
	private void ItemInsertComplete(int index, string value)
	{
	}
	private void ItemRemoveComplete(int index)
	{
	}
	/// <summary>
	/// Every property below follows this pattern. The getter asks the native object for the
	/// property of the same name, using BindingFlags.GetProperty and no arguments, then converts
	/// the result to the declared type. When IsConnected is false, nothing is called and the
	/// fallback after the try block is returned. When the call or the conversion throws, DoError
	/// receives the exception and the same fallback is returned, so the caller cannot tell a
	/// disconnected control from a failed read. Browsable(false) and
	/// DesignerSerializationVisibility.Hidden keep these values out of the property grid and out of
	/// designer-generated code.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool AutoSize
	{
		get
		{
			try 
			{
				// Convert.ToBoolean turns a null result into false, the same value as the fallback
				// below.
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
				// The bool is boxed into a one-element argument array. With SetProperty, that
				// single element is the value being assigned.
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
	/// Same read and write pattern as AutoSize, keyed by the name AutoTab. When disconnected, the
	/// getter reports false and the setter writes nothing.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool AutoTab
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoTab", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("AutoTab", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Same boolean pattern, keyed by AutoWordSelect. The setter forwards the value as given, and
	/// any rejection by the native control reaches DoError.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool AutoWordSelect
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("AutoWordSelect", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("AutoWordSelect", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum properties read the value as an Int32 and cast it to the enum. The cast does no range
	/// check, so an integer outside the named members passes through unchanged. A null result
	/// converts to 0 before the cast.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsBackStyle BackStyle
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsBackStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("BackStyle", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			// Fallback when disconnected or when the read fails, so such a control reports a
			// transparent back style.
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
	/// For example, an OLE value of 255 comes back as red through FromOle. Setting Color.Blue
	/// writes 16711680, because OLE colors keep red in the low byte and blue in the third byte.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public Color BorderColor
	{
		get
		{
			try 
			{
				// The control stores colors as OLE_COLOR values, so they are converted both ways
				// with ColorTranslator. If the control isn't connected, or the read fails, the
				// fallback is Color.Silver.
				if(IsConnected)
					return ColorTranslator.FromOle(Convert.ToInt32(msfControl.GetType().InvokeMember("BorderColor", BindingFlags.GetProperty, null, msfControl, new object[] {})));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return Color.Silver;
		}
		set
		{
			try 
			{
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
	/// Boolean pattern, keyed by BordersSuppress. Reads give false when disconnected or on failure.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool BordersSuppress
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Falls back to fbsBorderStyleNone, so a disconnected control reports no border rather than an
	/// error.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsBorderStyle BorderStyle
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsBorderStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// Object-typed properties return the native result with no conversion. Null is both the
	/// disconnected fallback and a possible real value, so callers cannot rely on null alone to
	/// detect a missing control.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object BoundColumn
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("BoundColumn", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("BoundColumn", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only: no setter is declared, so this only queries the native control's current state.
	/// It returns false when disconnected or on failure.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool CanPaste
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("CanPaste", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return false;
		}
	}
	/// <summary>
	/// Integer properties fall back to 0 when disconnected or on failure. Convert.ToInt32 also
	/// turns a null result into 0, so all three cases read the same.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int ColumnCount
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("ColumnCount", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
				// The int is forwarded unchanged. Values the native control refuses, such as an
				// out-of-range count, raise inside InvokeMember and go to DoError.
				if(IsConnected)
					msfControl.GetType().InvokeMember("ColumnCount", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool ColumnHeads
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("ColumnHeads", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("ColumnHeads", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Convert.ToString turns a null result into an empty string, the same value the fallback
	/// returns.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public string ColumnWidths
	{
		get
		{
			try 
			{
				if(IsConnected)
					return Convert.ToString(msfControl.GetType().InvokeMember("ColumnWidths", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
				// The string is passed as is. The wrapper does not parse or check its format.
				if(IsConnected)
					msfControl.GetType().InvokeMember("ColumnWidths", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only, like CurTargetY below. Both return 0 when disconnected or on failure.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int CurTargetX
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("CurTargetX", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return 0;
		}
	}
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int CurTargetY
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("CurTargetY", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return 0;
		}
	}
	/// <summary>
	/// Unlike CurTargetX and CurTargetY, CurX also has a setter, which forwards the int unchanged.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int CurX
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("CurX", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("CurX", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only. The fallback is the enum's zero value cast directly rather than a named member.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsDisplayStyle DisplayStyle
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsDisplayStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("DisplayStyle", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ((ADXMSFormsDisplayStyle) 0);
		}
	}
	/// <summary>
	/// Enum pattern with fdbDragBehaviorDisabled as the fallback, so a disconnected control reports
	/// drag disabled.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsDragBehavior DragBehavior
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsDragBehavior) Convert.ToInt32(msfControl.GetType().InvokeMember("DragBehavior", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsDragBehavior.fdbDragBehaviorDisabled;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("DragBehavior", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is fdbsDropButtonStylePlain.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsDropButtonStyle DropButtonStyle
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsDropButtonStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("DropButtonStyle", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsDropButtonStyle.fdbsDropButtonStylePlain;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("DropButtonStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is fefbEnterFieldBehaviorSelectAll.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsEnterFieldBehavior EnterFieldBehavior
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsEnterFieldBehavior) Convert.ToInt32(msfControl.GetType().InvokeMember("EnterFieldBehavior", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsEnterFieldBehavior.fefbEnterFieldBehaviorSelectAll;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("EnterFieldBehavior", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Converts between one System.Drawing.Font and the native font object's separate properties,
	/// in both directions. The getter returns null when disconnected, when the native Font is null,
	/// or when any of the seven reads or the Font constructor throws. In those same cases the
	/// setter writes nothing back, and any exception goes to DoError.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public Font Font
	{
		get
		{
			try 
			{
				if(IsConnected)
				{
					// The native font object is fetched fresh on each access. Nothing is cached
					// between a get and a set.
					object objMSFFont = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, new object[] {});
					// A null font object skips the conversion and falls through to the null return
					// below.
					if(objMSFFont != null)
					{
						bool bBold = Convert.ToBoolean(objMSFFont.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						short sCharSet = Convert.ToInt16(objMSFFont.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						bool bItalic = Convert.ToBoolean(objMSFFont.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						string sName = Convert.ToString(objMSFFont.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						// Size comes back as a decimal, so a fractional point size such as 8.25
						// survives until the float cast.
						decimal dSize = Convert.ToDecimal(objMSFFont.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						bool bStrikethrough = Convert.ToBoolean(objMSFFont.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						bool bUnderline = Convert.ToBoolean(objMSFFont.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, objMSFFont, new object[] {}));
						// Starts from the zero style, FontStyle.Regular, and ORs in a flag for
						// each property that is true.
						FontStyle fStyle = 0;
						if(bBold)
						{
							fStyle |= FontStyle.Bold;
						}
						if(bItalic)
						{
							fStyle |= FontStyle.Italic;
						}
						if(bStrikethrough)
						{
							fStyle |= FontStyle.Strikeout;
						}
						if(bUnderline)
						{
							fStyle |= FontStyle.Underline;
						}
						// The style flags are built from the four separate boolean properties. For
						// example, Bold and Underline both true give FontStyle.Bold |
						// FontStyle.Underline. The size is read as a decimal, cast to float and
						// used with GraphicsUnit.Point. The CharSet short is narrowed to a byte
						// for the GDI character set argument.
						return new Font(sName, (float) dSize, fStyle, GraphicsUnit.Point, (byte) sCharSet);
					}
				}
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		// A null value throws on value.Name inside the try, before any property is written. That
		// exception reaches DoError.
		set
		{
			try 
			{
				if(IsConnected)
				{
					object objMSFFont = msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, msfControl, new object[] {});
					if(objMSFFont != null)
					{
						// Name is written first. If any later write throws, the earlier writes are
						// not undone, and the remaining writes are skipped, including the final
						// assignment back to the control.
						objMSFFont.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Name});
						// Font.Size is measured in the font's own Unit. A Font built in pixels
						// therefore sends its pixel count as the size, and only point-based fonts
						// match what the getter builds.
						objMSFFont.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Size});
						// Weight is written before Bold, so the last word on weight for this object
						// comes from the Bold call.
						objMSFFont.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, objMSFFont, new object[] {0});
						objMSFFont.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Bold});
						// GdiCharSet is a byte. It is widened to short to match the short that the
						// getter reads back.
						objMSFFont.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, objMSFFont, new object[] {(short) value.GdiCharSet});
						objMSFFont.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Italic});
						// System.Drawing calls this flag Strikeout, while the native property is
						// named Strikethrough.
						objMSFFont.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Strikeout});
						objMSFFont.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, objMSFFont, new object[] {value.Underline});
						// As the last step, after every field has been written, the changed font
						// object is assigned back through the control's Font property.
						msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, msfControl, new object[] {objMSFFont});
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
	/// The separate Font* properties read and write one attribute by name on the control itself,
	/// not through the font object used by Font. Each change is therefore a single late-bound call.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool FontBold
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// Boolean pattern, keyed by FontItalic. It is independent of the Italic flag that the Font
	/// setter writes on the font object.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool FontItalic
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// String pattern. An empty string is returned both when disconnected and when the native name
	/// is null.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public string FontName
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToString(msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// Decimal, as in the Font getter. The setter passes the decimal boxed, and a failed read
	/// returns 0.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public decimal FontSize
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToDecimal(msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return (decimal) 0;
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
	/// Boolean pattern, keyed by FontStrikethru. The native name here differs from the
	/// Strikethrough name the Font setter uses on the font object.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool FontStrikethru
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool FontUnderline
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// Short, matching the native weight value. A null result converts to 0, the same as the
	/// fallback.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public short FontWeight
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt16(msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return (short) 0;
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
	/// Boolean pattern, keyed by HideSelection.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool HideSelection
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("HideSelection", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("HideSelection", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. A disconnected control reports fimIMEModeNoControl.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsIMEMode IMEMode
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsIMEMode) Convert.ToInt32(msfControl.GetType().InvokeMember("IMEMode", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsIMEMode.fimIMEModeNoControl;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("IMEMode", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only integer. It returns 0 when disconnected, which is also a valid count, so 0 alone
	/// does not prove a connection.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int LineCount
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("LineCount", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return 0;
		}
	}
	/// <summary>
	/// Read-only. AddItem(string) reads this to choose the insert position, so a failed read here
	/// also changes where that overload inserts.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int ListCount
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("ListCount", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return 0;
		}
	}
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object ListCursor
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("ListCursor", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("ListCursor", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Falls back to -1 rather than 0. A disconnected or failed read then yields a value below
	/// every valid row index instead of looking like row 0.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int ListIndex
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("ListIndex", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return -1;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("ListIndex", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Integer pattern, with 0 as the fallback.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int ListRows
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("ListRows", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("ListRows", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is flsListStylePlain.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsListStyle ListStyle
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsListStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("ListStyle", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsListStyle.flsListStylePlain;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("ListStyle", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Object pattern. The width is returned exactly as the native control gives it, with no
	/// numeric conversion.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object ListWidth
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("ListWidth", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("ListWidth", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Boolean pattern, keyed by Locked.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool Locked
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is fmeMatchEntryFirstLetter.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsMatchEntry MatchEntry
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsMatchEntry) Convert.ToInt32(msfControl.GetType().InvokeMember("MatchEntry", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsMatchEntry.fmeMatchEntryFirstLetter;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("MatchEntry", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only. Unlike the writable properties, it lacks DesignerSerializationVisibility, but
	/// Browsable(false) still hides it from the property grid.
	/// </summary>
	[Browsable(false), Description("")]
	public bool MatchFound
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("MatchFound", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return false;
		}
	}
	/// <summary>
	/// Boolean pattern, keyed by MatchRequired. The getter and setter work independently of
	/// MatchFound above.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool MatchRequired
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("MatchRequired", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("MatchRequired", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Integer pattern. 0 is returned when disconnected and is also passed on unchanged if the
	/// native control reports it.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int MaxLength
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("MaxLength", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("MaxLength", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Boolean pattern, keyed by SelectionMargin.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public bool SelectionMargin
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("SelectionMargin", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("SelectionMargin", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// SelLength and SelStart are separate late-bound calls. Setting both takes two round trips,
	/// and each one can fail and report to DoError on its own.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int SelLength
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("SelLength", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("SelLength", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public int SelStart
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("SelStart", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("SelStart", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// String pattern. The setter forwards null unchanged inside the argument array.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public string SelText
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToString(msfControl.GetType().InvokeMember("SelText", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("SelText", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is fsdbShowDropButtonWhenNever.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsShowDropButtonWhen ShowDropButtonWhen
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsShowDropButtonWhen) Convert.ToInt32(msfControl.GetType().InvokeMember("ShowDropButtonWhen", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsShowDropButtonWhen.fsdbShowDropButtonWhenNever;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("ShowDropButtonWhen", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Enum pattern. The fallback is fbeButtonEffectFlat.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsButtonEffect SpecialEffect
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsButtonEffect) Convert.ToInt32(msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
	/// Enum pattern. The fallback is fsStyleDropDownCombo.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsStyle Style
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsStyle) Convert.ToInt32(msfControl.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ADXMSFormsStyle.fsStyleDropDownCombo;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("Style", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Reading Text returns string.Empty both for a disconnected control and for an empty box.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public string Text
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToString(msfControl.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, msfControl, new object[] {}));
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
					msfControl.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Like DisplayStyle, the fallback is the enum's zero value cast directly rather than a named
	/// member.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public ADXMSFormsTextAlign TextAlign
	{
		get
		{
			try 
			{
				if(IsConnected)
					return (ADXMSFormsTextAlign) Convert.ToInt32(msfControl.GetType().InvokeMember("TextAlign", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return ((ADXMSFormsTextAlign) 0);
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
	/// Object pattern. The value is returned and set without conversion.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object TextColumn
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("TextColumn", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("TextColumn", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only integer. It returns 0 when disconnected, the same as for an empty box.
	/// </summary>
	[Browsable(false), Description("")]
	public int TextLength
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToInt32(msfControl.GetType().InvokeMember("TextLength", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return 0;
		}
	}
	/// <summary>
	/// Object pattern. The caller must convert the result, and null marks the disconnected or
	/// failed case.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object TopIndex
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("TopIndex", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("TopIndex", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	/// Read-only boolean. It returns false when disconnected or on failure.
	/// </summary>
	[Browsable(false), Description("")]
	public bool Valid
	{
		get
		{
			try 
			{
				if(IsConnected)
					return System.Convert.ToBoolean(msfControl.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, msfControl, new object[] {}));
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return false;
		}
	}
	/// <summary>
	/// Object pattern with no conversion either way. Setting null sends a single null argument to
	/// the native property.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("")]
	public object Value
	{
		get
		{
			try 
			{
				if(IsConnected)
					return msfControl.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, msfControl, new object[] {});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
			return null;
		}
		set
		{
			try 
			{
				if(IsConnected)
					msfControl.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, msfControl, new object[] {value});
			}
			catch(Exception ex)
			{
				Owner.MainModule.DoError(this, ex);
			}
		}
	}
	/// <summary>
	///   Adds an item to the control.
	/// </summary>
	[Description("")]
	public void AddItem(string text, int index)
	{
		// Both arguments are forwarded by position to the native AddItem method through
		// BindingFlags.InvokeMethod.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("AddItem", BindingFlags.InvokeMethod, null, msfControl, new object[] {text, (int) index});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Adds an item to the control.
	/// </summary>
	[Description("")]
	public void AddItem(string text)
	{
		// Appends by using the current count as the index. With three items, ListCount is 3 and
		// the call becomes AddItem(text, 3). If ListCount fails while connected, it returns 0 and
		// the item goes first. If disconnected, the overload above does nothing.
		AddItem(text, this.ListCount);
	}
	/// <summary>
	///   Clears all contents.
	/// </summary>
	[Description("")]
	public void Clear()
	{
		// Forwards to the native Clear with no arguments. Nothing is cached here, so ListCount
		// shows the result on its next read.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, msfControl, new object[] {});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Copies the selection onto the clipboard.
	/// </summary>
	[Description("")]
	public void Copy()
	{
		// Clipboard methods follow the same guard-and-report pattern and return nothing, so a
		// caller cannot see whether the copy took place.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, msfControl, new object[] {});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Removes the selection.
	/// </summary>
	[Description("")]
	public void Cut()
	{
		// Forwards to the native Cut with no arguments, reporting any exception to DoError.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, msfControl, new object[] {});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Shows the list portion of the control.
	/// </summary>
	[Description("")]
	public void DropDown()
	{
		// Forwards to the native DropDown with no arguments.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("DropDown", BindingFlags.InvokeMethod, null, msfControl, new object[] {});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Inserts the clipboard contents at the insert point.
	/// </summary>
	[Description("")]
	public void Paste()
	{
		// CanPaste can be read before calling this. Paste itself does not check CanPaste.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, msfControl, new object[] {});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Returns the value at the specified column and row of the list.
	/// </summary>
	[Description("")]
	public object GetColumn(object pvargColumn, object pvargIndex)
	{
		// Arguments go to the indexed Column property in the order received, column first and then
		// row. GetList below takes them the other way round.
		try 
		{
			if(IsConnected)
				return msfControl.GetType().InvokeMember("Column", BindingFlags.GetProperty, null, msfControl, new object[] {pvargColumn, pvargIndex});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
		return null;
	}
	/// <summary>
	///   Returns a specified value in the list.
	/// </summary>
	[Description("")]
	public object GetList(object pvargIndex, object pvargColumn)
	{
		// Arguments go to the indexed List property as row first and then column. To address the
		// same cell through GetColumn, swap them.
		try 
		{
			if(IsConnected)
				return msfControl.GetType().InvokeMember("List", BindingFlags.GetProperty, null, msfControl, new object[] {pvargIndex, pvargColumn});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
		return null;
	}
	/// <summary>
	///   Removes an entry from the control's list.
	/// </summary>
	[Description("")]
	public void RemoveItem(object pvargIndex)
	{
		// The index is an object and is forwarded unchanged. An index the native list rejects
		// throws inside the call and reaches DoError.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("RemoveItem", BindingFlags.InvokeMethod, null, msfControl, new object[] {pvargIndex});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Sets the value at the specified column and row of the list.
	/// </summary>
	[Description("")]
	public void SetColumn(object pvargColumn, object pvargIndex, object pvargValue)
	{
		// With SetProperty, the last array element is the assigned value and the earlier ones are
		// the indexes. Here that means column, row, value.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("Column", BindingFlags.SetProperty, null, msfControl, new object[] {pvargColumn, pvargIndex, pvargValue});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}
	/// <summary>
	///   Sets a specified value in the list.
	/// </summary>
	[Description("")]
	public void SetList(object pvargIndex, object pvargColumn, object pvargValue)
	{
		// Same layout as SetColumn, but in row, column, value order to match GetList.
		try 
		{
			if(IsConnected)
				msfControl.GetType().InvokeMember("List", BindingFlags.SetProperty, null, msfControl, new object[] {pvargIndex, pvargColumn, pvargValue});
		}
		catch(Exception ex)
		{
			Owner.MainModule.DoError(this, ex);
		}
	}

    /// <summary>
    /// Each handler below runs only when add-in code has subscribed. An exception thrown by a
    /// subscriber is wrapped with OBDELIXExternalException.Wrap and passed to the main module. Catching
    /// it here keeps the exception from crossing back into the Microsoft Forms event source. The
    /// wrapping lets the error report separate a fault in add-in handler code from a fault in this
    /// wrapper.
    /// </summary>
    void IMSFormsComboBoxEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift)
    {
		// Arguments reach subscribers in the order the native event supplies them, with this
		// wrapper added as the first argument.
		if(this.BeforeDragOver != null)
		{
			try 
			{
				BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// The argument order differs from BeforeDragOver: action comes second, and there is no drag
    /// state.
    /// </summary>
    void IMSFormsComboBoxEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift)
    {
		if(this.BeforeDropOrPaste != null)
		{
			try 
			{
				BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// Native events with no arguments are raised with EventArgs.Empty.
    /// </summary>
    void IMSFormsComboBoxEvents.Change()
    {
		if(this.Change != null)
		{
			try 
			{
				Change(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    void IMSFormsComboBoxEvents.Click()
    {
		if(this.Click != null)
		{
			try 
			{
				Click(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// The cancel object from the native event goes to subscribers as is. This wrapper neither
    /// reads nor changes it.
    /// </summary>
    void IMSFormsComboBoxEvents.DblClick(object cancel)
    {
		if(this.DblClick != null)
		{
			try 
			{
				DblClick(this, cancel);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    void IMSFormsComboBoxEvents.DropButtonClick()
    {
		if(this.DropButtonClick != null)
		{
			try 
			{
				DropButtonClick(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// All seven native arguments pass through unchanged, including the long sCode and helpContext
    /// values and the cancelDisplay object.
    /// </summary>
    void IMSFormsComboBoxEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay)
    {
		if(this.Error != null)
		{
			try 
			{
				Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// keyCode stays an object and shift stays a short. Neither is mapped to Windows Forms key
    /// types.
    /// </summary>
    void IMSFormsComboBoxEvents.KeyDown(object keyCode, short shift)
    {
		if(this.KeyDown != null)
		{
			try 
			{
				KeyDown(this, keyCode, shift);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// keyAscii is forwarded as the object the native event supplies.
    /// </summary>
    void IMSFormsComboBoxEvents.KeyPress(object keyAscii)
    {
		if(this.KeyPress != null)
		{
			try 
			{
				KeyPress(this, keyAscii);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    void IMSFormsComboBoxEvents.KeyUp(object keyCode, short shift)
    {
		if(this.KeyUp != null)
		{
			try 
			{
				KeyUp(this, keyCode, shift);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// button and shift arrive as shorts, and x and y as floats. All four are passed straight
    /// through, with no conversion to Windows Forms mouse types.
    /// </summary>
    void IMSFormsComboBoxEvents.MouseDown(short button, short shift, float x, float y)
    {
		if(this.MouseDown != null)
		{
			try 
			{
				MouseDown(this, button, shift, x, y);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// Same argument list and forwarding as MouseDown.
    /// </summary>
    void IMSFormsComboBoxEvents.MouseMove(short button, short shift, float x, float y)
    {
		if(this.MouseMove != null)
		{
			try 
			{
				MouseMove(this, button, shift, x, y);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
    /// <summary>
    /// Same argument list and forwarding as MouseDown.
    /// </summary>
    void IMSFormsComboBoxEvents.MouseUp(short button, short shift, float x, float y)
    {
		if(this.MouseUp != null)
		{
			try 
			{
				MouseUp(this, button, shift, x, y);
			}
			catch (Exception ex)
			{
				Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
			}
		}
    }
}

}
