/*
 * Wraps a native MSForms check box so managed code can use it as a component, relying on the
 * inherited msfControl, IsConnected and Owner members. Native events arrive through the explicit
 * IMSFormsCheckBoxEvents methods. Each of those forwards its arguments to the matching public
 * event, with this wrapper as sender. Handler exceptions are caught and passed to
 * Owner.MainModule.DoError. Going the other way, each late-bound property resolves the native
 * member by name through InvokeMember and converts the returned object to the exposed .NET type.
 * Font and Picture also translate between System.Drawing types and the native font and picture
 * objects. All of these properties check IsConnected first and do no native work while it is
 * false.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing;
using System.Reflection;

namespace ObroVik.MSO
{
    /// <summary>
    /// Represents the MSForms check box control
    /// </summary>
    [GuidAttribute("30D7D9B7-6F30-4ade-A56F-8A141E7150C9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ToolboxItem(false)]
    [ToolboxBitmap(typeof(ADXMSFormsCheckBox), "MSFCheckBox.bmp")]
    [Designer(typeof(ADXMSFormsControlDesigner))]
    [DefaultEvent("Change")]
    public sealed class ADXMSFormsCheckBox : ADXMSFormsControl, IMSFormsCheckBoxEvents
    {
        /// <summary>
        /// Each public event below is raised from the matching IMSFormsCheckBoxEvents method
        /// further down. With no subscriber the call does nothing.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;

        /// <summary>
        /// Raised from the BeforeDropOrPaste sink method. Its handlers get the cancel and effect
        /// objects exactly as the native side passed them, together with the action, data, position
        /// and shift state.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;

        /// <summary>
        /// Uses the standard EventHandler signature, so subscribers get only the sender, which is
        /// always this wrapper, plus EventArgs.Empty.
        /// </summary>
        [Category("Control"), Description("")]
        public event EventHandler Change;

        /// <summary>
        /// Like Change, this carries no event data. No position or mouse button reaches Click
        /// subscribers.
        /// </summary>
        [Category("Control"), Description("")]
        public event EventHandler Click;

        /// <summary>
        /// The delegate receives the sender and the native cancel object and nothing else.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfDblClick_EventHandler DblClick;

        /// <summary>
        /// Handlers receive the native error number, description, sCode, source, help file, help
        /// context and cancelDisplay, in that order, after the sender.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfError_EventHandler Error;

        /// <summary>
        /// KeyDown and KeyUp share one argument shape: keyCode typed as object and shift typed as
        /// short.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfKeyDown_EventHandler KeyDown;

        /// <summary>
        /// Unlike KeyDown and KeyUp, this event carries no shift state, only keyAscii.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfKeyPress_EventHandler KeyPress;

        /// <summary>
        /// Raised from the KeyUp sink with the same arguments that KeyDown receives.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfKeyUp_EventHandler KeyUp;

        /// <summary>
        /// MouseDown, MouseMove and MouseUp all pass button, shift, x and y in the native order,
        /// after the sender.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfMouseDown_EventHandler MouseDown;

        /// <summary>
        /// Raised once per native MouseMove callback, with the same argument layout as MouseDown.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfMouseMove_EventHandler MouseMove;

        /// <summary>
        /// Completes the mouse trio. The arguments match MouseDown and MouseMove exactly.
        /// </summary>
        [Category("Control"), Description("")]
        public event OBDELIXMsfMouseUp_EventHandler MouseUp;

        /// <summary>
        /// Created in InitializeComponent. It is never populated in the code shown.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts false and becomes true on the first Dispose(true) call. Nothing in the code shown
        /// resets it.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Registers this component with the given container so it is disposed together with it. A
        /// null container throws before InitializeComponent runs.
        /// </summary>
        public ADXMSFormsCheckBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            // InitializeComponent runs last in both constructors, so components is non-null once
            // either constructor returns.
            this.InitializeComponent();
        }
        public ADXMSFormsCheckBox()
        {
            // This path does no container registration. It only creates the inner Container.
            this.InitializeComponent();
        }
        /// <summary>
        /// The disposed flag makes repeated Dispose(true) calls record the state only once. Base
        /// disposal runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path changes the flag. A call with disposing false leaves it at
            // whatever value it already had.
            if (disposing && !disposed)
                disposed = true;
            // Sits outside the if, so the base class sees the disposing value unchanged on both
            // the managed and the finalizer paths.
            base.Dispose(disposing);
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

        #region ClassInfo
        /// <summary>
        /// The IID of the native check box's events interface, on which the base class advises this
        /// wrapper.
        /// </summary>
        internal override string GetGUID() { return "8BD21D42-EC42-11CE-9E0D-00AA006002F3"; }
        /// <summary>
        /// Version-independent ProgID of the native check box.
        /// </summary>
        internal override string GetVersionIndependentProgID() { return "Forms.CheckBox"; }
        #endregion

        #region IMSFormsCheckBoxEvents Members
        /// <summary>
        /// Event sink methods follow one rule. If no one is subscribed, nothing happens. An
        /// exception thrown by a handler is wrapped in OBDELIXExternalException and reported through
        /// Owner.MainModule.DoError, so it never propagates back to whoever raised the event.
        /// </summary>
        void IMSFormsCheckBoxEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift)
        {
            // x, y, dragState and shift are handed on without checks or conversion. A handler sees
            // the same numbers the native control reported.
            if (BeforeDragOver != null)
            {
                // Subscribers run in subscription order. If one throws, the remaining ones are
                // skipped for this call and only that exception reaches DoError.
                try
                {
                    // The cancel and effect arguments are forwarded as the same objects that were
                    // received. Any change a handler makes goes through those objects, not through
                    // return values.
                    BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
                }
                catch (Exception ex)
                {
                    // Wrapping marks the exception as coming from handler code. The property
                    // accessors report their own exceptions unwrapped.
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Same guard, invoke and report steps as BeforeDragOver. This one has an OBDELIXAction
        /// argument and no drag state.
        /// </summary>
        void IMSFormsCheckBoxEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift)
        {
            if (BeforeDropOrPaste != null)
            {
                try
                {
                    // Arguments are passed in the order the event interface declares them. Here
                    // action comes second, which differs from BeforeDragOver.
                    BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
                }
                catch (Exception ex)
                {
                    // DoError receives this wrapper as the source, so the report is tied to the
                    // check box whose handler failed.
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// The native side supplies no arguments. The wrapper adds the sender and an empty
        /// EventArgs.
        /// </summary>
        void IMSFormsCheckBoxEvents.Change()
        {
            if (Change != null)
            {
                try
                {
                    // EventArgs.Empty is used because the native Change event carries no data.
                    Change(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Same shape as Change, and only the event field differs. A handler attached to both
        /// receives the same sender from each.
        /// </summary>
        void IMSFormsCheckBoxEvents.Click()
        {
            if (Click != null)
            {
                try
                {
                    Click(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // A failure from a Click handler is reported the same way as one from Change.
                    // Nothing distinguishes the two in the call to DoError.
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// The cancel argument reaches the handler unchanged, so the handler can act on it.
        /// </summary>
        void IMSFormsCheckBoxEvents.DblClick(object cancel)
        {
            if (DblClick != null)
            {
                try
                {
                    // cancel is passed as the untyped object received. No conversion or inspection
                    // happens here.
                    DblClick(this, cancel);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// All error details from the native control, including cancelDisplay, are forwarded
        /// untouched.
        /// </summary>
        void IMSFormsCheckBoxEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay)
        {
            if (Error != null)
            {
                try
                {
                    // number is short, while sCode and helpContext are long. Every value passes
                    // through at its declared width, with no narrowing or widening.
                    Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
                }
                catch (Exception ex)
                {
                    // An exception from an Error handler is wrapped and reported like any other
                    // handler failure.
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsCheckBoxEvents.KeyDown(object keyCode, short shift)
        {
            // keyCode stays typed as object all the way to the handler, so any conversion to a key
            // value is left to the subscriber.
            if (KeyDown != null)
            {
                try
                {
                    // keyCode is boxed as object, so handlers receive the same instance that
                    // arrived here.
                    KeyDown(this, keyCode, shift);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Receives a single boxed argument. Any interpretation of it is left to the subscriber.
        /// </summary>
        void IMSFormsCheckBoxEvents.KeyPress(object keyAscii)
        {
            if (KeyPress != null)
            {
                try
                {
                    // keyAscii arrives as an object rather than a number, so a handler must
                    // convert it itself.
                    KeyPress(this, keyAscii);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Same argument forwarding as KeyDown, raised from the KeyUp sink.
        /// </summary>
        void IMSFormsCheckBoxEvents.KeyUp(object keyCode, short shift)
        {
            if (KeyUp != null)
            {
                try
                {
                    // The sender is this wrapper, so a handler shared between KeyDown and KeyUp
                    // can still identify the control.
                    KeyUp(this, keyCode, shift);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsCheckBoxEvents.MouseDown(short button, short shift, float x, float y)
        {
            // Same guard as the other sinks. With no subscriber, the button, shift and coordinate
            // values are dropped.
            if (MouseDown != null)
            {
                try
                {
                    // Coordinates are forwarded as floats exactly as received. No unit conversion
                    // happens here.
                    MouseDown(this, button, shift, x, y);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Forwards the same four values as MouseDown, one call per native MouseMove callback.
        /// </summary>
        void IMSFormsCheckBoxEvents.MouseMove(short button, short shift, float x, float y)
        {
            if (MouseMove != null)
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
        /// Same argument order as MouseDown and MouseMove, so one handler method can be attached to
        /// all three events.
        /// </summary>
        void IMSFormsCheckBoxEvents.MouseUp(short button, short shift, float x, float y)
        {
            if (MouseUp != null)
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
        #endregion

        /// <summary>
        /// A fixed value, so callers can identify the control kind without querying the native
        /// control.
        /// </summary>
        [Description("")]
        [Browsable(false)]
        public override OBDELIXNativeMSFControl ControlType
        {
            get
            {
                // Needs no connection check and never reaches DoError, unlike the late-bound
                // properties below.
                return OBDELIXNativeMSFControl.msfCheckBox;
            }
        }

        #region Properies (Browsable(False))
        /// <summary>
        /// Every property in this region follows the same rules. Each one is read or written
        /// late-bound by name on msfControl through InvokeMember. When IsConnected is false, the
        /// getter returns the fallback shown at its end and the setter does nothing. When a call
        /// throws, the exception is passed to Owner.MainModule.DoError unwrapped and the getter
        /// returns the same fallback. A caller therefore cannot tell a genuine fallback-equal value
        /// from a failure or a disconnected state.
        /// </summary>
        [Description("")]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Accelerator
        {
            // Convert.ToString turns a null native result into an empty string. That makes a null
            // result look the same as the fallback.
            get
            {
                try
                {
                    // The member is looked up by name on the runtime type of the COM object at
                    // call time. A misspelled or absent member throws only when called and then
                    // lands in the catch.
                    if (IsConnected)
                        return Convert.ToString(msfControl.GetType().InvokeMember(
                            "Accelerator", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // Fallback value when disconnected or after a reported error.
                return string.Empty;
            }
            // A null value is passed through as is. Whatever it means is up to the native
            // property.
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        // The value travels as the only element of InvokeMember's argument array,
                        // which is the shape of a one-argument property put.
                        msfControl.GetType().InvokeMember(
                            "Accelerator", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Description(""),
        Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ADXMSFormsAlignment Alignment
        {
            get
            {
                try
                {
                    // The native value is converted to int and then cast. A number with no
                    // matching enum member still comes through as that raw number.
                    if (IsConnected)
                        return (ADXMSFormsAlignment)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "Alignment", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // Fallback value, returned both when disconnected and after an error.
                return ADXMSFormsAlignment.faAlignmentLeft;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        // The enum is passed boxed as ADXMSFormsAlignment, not converted to int
                        // first, unlike the int round trip in the getter.
                        msfControl.GetType().InvokeMember(
                            "Alignment", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool AutoSize
        {
            get
            {
                try
                {
                    // Convert.ToBoolean maps a null result to false and any non-zero number to
                    // true, so a native -1 reads as true.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "AutoSize", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // The bool is passed boxed. No conversion to a native numeric form happens
                        // in this code.
                        msfControl.GetType().InvokeMember(
                            "AutoSize", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public ADXMSFormsBackStyle BackStyle
        {
            get
            {
                try
                {
                    // Same int-then-cast path as Alignment. An out-of-range number is kept as a
                    // raw enum value rather than rejected.
                    if (IsConnected)
                        return (ADXMSFormsBackStyle)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "BackStyle", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // Fallback value when disconnected or after a reported error.
                return ADXMSFormsBackStyle.fbsBackStyleTransparent;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        // The enum value is passed boxed, exactly as the caller supplied it.
                        msfControl.GetType().InvokeMember(
                            "BackStyle", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool BordersSuppress
        {
            get
            {
                try
                {
                    // Read directly as a bool through Convert.ToBoolean. A null result reads as
                    // false, the same as the fallback.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "BordersSuppress", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "BordersSuppress", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public string Caption
        {
            get
            {
                try
                {
                    // A null caption comes back as an empty string, and so does a disconnected
                    // control.
                    if (IsConnected)
                        return Convert.ToString(msfControl.GetType().InvokeMember(
                            "Caption", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // An empty string is sent as is. The code does not treat it specially.
                        msfControl.GetType().InvokeMember(
                            "Caption", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        /// <summary>
        /// Read-only here: no setter is exposed. Unlike the other properties, it keeps default
        /// designer serialization visibility.
        /// </summary>
        [Browsable(false),
        Description("")]
        public ADXMSFormsDisplayStyle DisplayStyle
        {
            get
            {
                try
                {
                    // The same int-then-cast conversion as the other enum getters, but there is no
                    // setter to send a value back.
                    if (IsConnected)
                        return (ADXMSFormsDisplayStyle)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "DisplayStyle", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // default gives the enum member whose value is zero.
                return default(ADXMSFormsDisplayStyle);
            }
        }

        /// <summary>
        /// The getter builds a System.Drawing.Font from the native font object's separate Bold,
        /// CharSet, Italic, Name, Size, Strikethrough and Underline values. It returns null when
        /// the native Font is null.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public Font Font
        {
            get
            {
                try
                {
                    // All attribute reads below happen inside this one try. A failure in any one
                    // of them skips the Font construction and ends at return null.
                    if (IsConnected)
                    {
                        // Kept as object because every attribute below is read by name from this
                        // native object rather than through a typed interface.
                        object font = msfControl.GetType().InvokeMember(
                            "Font", BindingFlags.GetProperty, null, msfControl, null);
                        // A null font object skips construction and falls through to return null
                        // without any call to DoError.
                        if (font != null)
                        {
                            bool fontBold = Convert.ToBoolean(font.GetType().InvokeMember(
                                "Bold", BindingFlags.GetProperty, null, font, null));
                            // Convert.ToInt16 throws OverflowException for values outside -32768
                            // to 32767. That exception lands in the catch, so the getter returns
                            // null.
                            short fontCharSet = Convert.ToInt16(font.GetType().InvokeMember(
                                "CharSet", BindingFlags.GetProperty, null, font, null));
                            bool fontItalic = Convert.ToBoolean(font.GetType().InvokeMember(
                                "Italic", BindingFlags.GetProperty, null, font, null));
                            // A null Name converts to an empty string, which is then passed as the
                            // family name to the Font constructor.
                            string fontName = Convert.ToString(font.GetType().InvokeMember(
                                "Name", BindingFlags.GetProperty, null, font, null));
                            // Size is read as decimal and narrowed to float for the Font
                            // constructor. For example, 9.75 becomes 9.75f.
                            decimal fontSize = Convert.ToDecimal(font.GetType().InvokeMember(
                                "Size", BindingFlags.GetProperty, null, font, null));
                            bool fontStrike = Convert.ToBoolean(font.GetType().InvokeMember(
                                "Strikethrough", BindingFlags.GetProperty, null, font, null));
                            bool fontUnderline = Convert.ToBoolean(font.GetType().InvokeMember(
                                "Underline", BindingFlags.GetProperty, null, font, null));
                            // Starts as Regular (value 0), and each flag that is set is OR-ed in.
                            // Bold and Underline together give Bold | Underline.
                            FontStyle fs = new FontStyle();
                            // Each flag is tested on its own, so any combination of the four
                            // styles can result. All four set gives Bold | Italic | Strikeout |
                            // Underline.
                            if (fontBold)
                                fs |= FontStyle.Bold;
                            if (fontItalic)
                                fs |= FontStyle.Italic;
                            if (fontStrike)
                                fs |= FontStyle.Strikeout;
                            if (fontUnderline)
                                fs |= FontStyle.Underline;
                            // The unit is GraphicsUnit.Point, so a native Size of 12 yields a Font
                            // whose Size is 12 points. CharSet is narrowed from
                            // short to byte.
                            return new Font(fontName, (float)fontSize, fs, GraphicsUnit.Point, (byte)fontCharSet);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // Reached when disconnected, when the control has no font object, or after a
                // reported error. Callers must expect null.
                return null;
            }
            // The setter edits the control's existing native font object field by field and then
            // assigns it back. Nothing is written when the control reports no font object.
            set
            {
                try
                {
                    // No Font object is created on this path. Only the control's existing native
                    // font object is edited.
                    if (IsConnected)
                    {
                        // The font object fetched here is edited in place. Nothing else refers to
                        // it until it is assigned back below.
                        object oFont = msfControl.GetType().InvokeMember(
                            "Font", BindingFlags.GetProperty, null, msfControl, null);
                        if (oFont != null)
                        {
                            // A null value throws here when value.Name is read. It is caught and
                            // reported before any native attribute has been written.
                            oFont.GetType().InvokeMember(
                            "Name", BindingFlags.SetProperty, null, oFont, new object[] { value.Name });
                            // value.Size is in the Font's own unit and is written unconverted. A
                            // Font built as 16 pixels therefore writes 16 as the native size.
                            oFont.GetType().InvokeMember(
                            "Size", BindingFlags.SetProperty, null, oFont, new object[] { value.Size });
                            // Weight is written before Bold, so Bold then sets the final weight
                            // when the font object is reassigned below.
                            oFont.GetType().InvokeMember(
                            "Weight", BindingFlags.SetProperty, null, oFont, new object[] { 0 });
                            oFont.GetType().InvokeMember(
                            "Bold", BindingFlags.SetProperty, null, oFont, new object[] { value.Bold });
                            // GdiCharSet is a byte, widened to short to match the CharSet value
                            // that the getter reads back.
                            oFont.GetType().InvokeMember(
                            "CharSet", BindingFlags.SetProperty, null, oFont, new object[] { (short)value.GdiCharSet });
                            // If any of these calls throws, the attributes before it have already
                            // been written to the native object, and the final reassignment is
                            // skipped.
                            oFont.GetType().InvokeMember(
                            "Italic", BindingFlags.SetProperty, null, oFont, new object[] { value.Italic });
                            // The System.Drawing name Strikeout is written to the native member
                            // named Strikethrough.
                            oFont.GetType().InvokeMember(
                            "Strikethrough", BindingFlags.SetProperty, null, oFont, new object[] { value.Strikeout });
                            oFont.GetType().InvokeMember(
                            "Underline", BindingFlags.SetProperty, null, oFont, new object[] { value.Underline });
                            // Assigning the edited object back hands the changes to the control as
                            // one Font update.
                            msfControl.GetType().InvokeMember(
                            "Font", BindingFlags.SetProperty, null, msfControl, new object[] { oFont });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool FontBold
        {
            get
            {
                try
                {
                    // Reads the control's own FontBold member, while the Font getter reads Bold
                    // from the separate font object.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "FontBold", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // Writes to the control's FontBold member directly and does not go through
                        // the font object that the Font setter edits.
                        msfControl.GetType().InvokeMember(
                            "FontBold", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool FontItalic
        {
            get
            {
                try
                {
                    // Same direct bool read as FontBold. A null result and the disconnected case
                    // both give false.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "FontItalic", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "FontItalic", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public string FontName
        {
            get
            {
                try
                {
                    // Reads the control-level FontName member. Convert.ToString gives an empty
                    // string for a null result.
                    if (IsConnected)
                        return Convert.ToString(msfControl.GetType().InvokeMember(
                            "FontName", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // This fallback equals what Convert.ToString returns for a null name, so the two
                // cases look alike.
                return String.Empty;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "FontName", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        /// <summary>
        /// Exposed as decimal to match how the Font getter reads Size. Falls back to 0.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public decimal FontSize
        {
            get
            {
                try
                {
                    // Convert.ToDecimal keeps a fractional size as an exact decimal, so a native
                    // 10.5 reads as 10.5m.
                    if (IsConnected)
                        return Convert.ToDecimal(msfControl.GetType().InvokeMember(
                            "FontSize", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // 0 is also what Convert.ToDecimal gives for a null result.
                return 0;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        // The value is passed boxed as decimal. Nothing here converts it to float
                        // or another numeric type before the call.
                        msfControl.GetType().InvokeMember(
                            "FontSize", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool FontStrikethru
        {
            get
            {
                try
                {
                    // The control-level member is named FontStrikethru, while the Font accessor
                    // uses Strikethrough on the font object.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "FontStrikethru", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "FontStrikethru", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool FontUnderline
        {
            get
            {
                try
                {
                    // Same direct read as the other Font* flags. A null result and the
                    // disconnected case both give false.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "FontUnderline", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "FontUnderline", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public short FontWeight
        {
            get
            {
                try
                {
                    // Convert.ToInt16 throws OverflowException when the result is outside the
                    // short range. That is reported, and the getter returns 0.
                    if (IsConnected)
                        return Convert.ToInt16(msfControl.GetType().InvokeMember(
                            "FontWeight", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // The value is passed boxed as short.
                        msfControl.GetType().InvokeMember(
                            "FontWeight", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public string GroupName
        {
            get
            {
                try
                {
                    // A null group name and the disconnected case both come back as an empty
                    // string.
                    if (IsConnected)
                        return Convert.ToString(msfControl.GetType().InvokeMember(
                            "GroupName", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // The string is sent unchanged. An empty string is not treated differently
                        // from any other value.
                        msfControl.GetType().InvokeMember(
                            "GroupName", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool Locked
        {
            get
            {
                try
                {
                    // Convert.ToBoolean is used here too, so a native -1 reads as true and 0 reads
                    // as false.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "Locked", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "Locked", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public ADXMSFormsMultiSelect MultiSelect
        {
            get
            {
                try
                {
                    // Int-then-cast like the other enum getters. A number with no matching member
                    // survives the cast unchanged.
                    if (IsConnected)
                        return (ADXMSFormsMultiSelect)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "MultiSelect", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                return ADXMSFormsMultiSelect.fmsMultiSelectSingle;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        // The enum is passed boxed with its declared type, not as a plain int.
                        msfControl.GetType().InvokeMember(
                            "MultiSelect", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        /// <summary>
        /// The getter converts only results that are StdPicture. Any other result, including null,
        /// yields null.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public Image Picture
        {
            get
            {
                try
                {
                    // When disconnected, nothing is read, and the getter ends at return null with
                    // no report.
                    if (IsConnected)
                    {
                        // Kept as object so the StdPicture type test below can decide whether a
                        // conversion is attempted.
                        object pict = msfControl.GetType().InvokeMember(
                            "Picture", BindingFlags.GetProperty, null, msfControl, null);
                        // When this test fails, no error is reported, unlike a failure inside the
                        // conversion.
                        if (pict is StdPicture)
                        {
                            // The as cast cannot give null here, because the type test above has
                            // already passed.
                            StdPicture p = pict as StdPicture;
                            // The integer handle of the picture is turned into an HBITMAP pointer,
                            // and a new GDI+ bitmap is created from it.
                            return Image.FromHbitmap(new IntPtr(p.Handle));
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
                    // A null value, or an Image that is not a Bitmap, makes the cast or GetHbitmap
                    // throw. That is reported through DoError and leaves the control's picture
                    // unchanged. While disconnected, even that step is skipped.
                    if (IsConnected)
                    {
                        // A GDI bitmap handle is created from the image and wrapped in an OLE
                        // picture through OleCreatePictureIndirect.
                        IntPtr bmpPtr = ((Bitmap)value).GetHbitmap();
                        // p starts as null and is filled by reference. The null test after the
                        // call depends on this starting value.
                        StdPicture p = null;
                        // A new struct starts with every field zero. Each field set below
                        // overwrites that zero explicitly.
                        Win32.PICTDESC pictdesc = new Win32.PICTDESC();
                        // cbSizeOfStruct must hold the marshalled size of PICTDESC for the call to
                        // accept it.
                        pictdesc.cbSizeOfStruct = Marshal.SizeOf(typeof(Win32.PICTDESC));
                        // Marks handle1 as a bitmap handle, which matches the HBITMAP obtained
                        // from the Bitmap above.
                        pictdesc.picType = Win32.PictureTypeConstants.PICTYPE_BITMAP;
                        // The pointer is stored as an int because the struct's handle fields are
                        // int-typed.
                        pictdesc.handle1 = bmpPtr.ToInt32();
                        // Only handle1 is used for a bitmap picture, so the remaining handle
                        // fields are zeroed.
                        pictdesc.handle2 = IntPtr.Zero.ToInt32();
                        pictdesc.handle3 = IntPtr.Zero.ToInt32();
                        // Requests the picture through the interface identified by StdPicture's
                        // GUID, so p can be typed as StdPicture.
                        Guid iidIPicture = typeof(StdPicture).GUID;
                        // pictdesc and iidIPicture are passed by reference, and p receives the
                        // created picture object.
                        Win32.OleCreatePictureIndirect(
                            ref pictdesc, ref iidIPicture, false, ref p);
                        // If creation produced no picture, the control's current Picture stays
                        // unchanged.
                        if (p != null)
                        {
                            // The OLE picture object itself becomes the property value, so the
                            // control receives a picture object, not the GDI+ Image.
                            msfControl.GetType().InvokeMember(
                                "Picture", BindingFlags.SetProperty, null, msfControl, new object[] { p });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public ADXMSFormsPicturePosition PicturePosition
        {
            get
            {
                try
                {
                    // Same int-then-cast conversion as the other enum getters. Only the fallback
                    // member differs.
                    if (IsConnected)
                        return (ADXMSFormsPicturePosition)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "PicturePosition", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // The enum is passed boxed as ADXMSFormsPicturePosition.
                        msfControl.GetType().InvokeMember(
                            "PicturePosition", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public ADXMSFormsButtonEffect SpecialEffect
        {
            get
            {
                try
                {
                    // Read as an int and cast to ADXMSFormsButtonEffect, so an unnamed number is
                    // returned as a raw enum value.
                    if (IsConnected)
                        return (ADXMSFormsButtonEffect)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "SpecialEffect", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                return ADXMSFormsButtonEffect.fbeButtonEffectFlat;
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "SpecialEffect", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public ADXMSFormsTextAlign TextAlign
        {
            get
            {
                try
                {
                    // Like DisplayStyle, the fallback is the enum's zero value rather than a named
                    // member.
                    if (IsConnected)
                        return (ADXMSFormsTextAlign)Convert.ToInt32(msfControl.GetType().InvokeMember(
                            "TextAlign", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                return default(ADXMSFormsTextAlign);
            }
            set
            {
                try
                {
                    if (IsConnected)
                    {
                        msfControl.GetType().InvokeMember(
                            "TextAlign", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool TripleState
        {
            get
            {
                try
                {
                    // Convert.ToBoolean also accepts the strings "True" and "False". Any other
                    // string throws FormatException, which is reported, and the getter returns
                    // false.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "TripleState", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // Only this flag is written here. Value is left untouched.
                        msfControl.GetType().InvokeMember(
                            "TripleState", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        /// <summary>
        /// Read-only; no setter is exposed.
        /// </summary>
        [Browsable(false),
        Description("")]
        public bool Valid
        {
            get
            {
                try
                {
                    // Read-only, like DisplayStyle. Nothing in this wrapper changes the result,
                    // which comes straight from the control.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "Valid", BindingFlags.GetProperty, null, msfControl, null));
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // Returns false both when disconnected and on error.
                return false;
            }
        }

        /// <summary>
        /// Value is passed through as a raw object with no conversion, so its type is whatever the
        /// native control returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public object Value
        {
            get
            {
                try
                {
                    // The returned object is exactly what interop produced. Callers must test its
                    // runtime type before converting it.
                    if (IsConnected)
                        return msfControl.GetType().InvokeMember(
                            "Value", BindingFlags.GetProperty, null, msfControl, null);
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
                // null means disconnected or a reported error. A caller cannot tell this apart
                // from a null returned by the control itself.
                return null;
            }
            set 
            {
                try
                {
                    if (IsConnected)
                    {
                        // Any object, including null, is accepted and passed unchanged. The native
                        // control decides whether it fits.
                        msfControl.GetType().InvokeMember(
                            "Value", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
                }
                catch (Exception ex)
                {
                    Owner.MainModule.DoError(this, ex);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("")]
        public bool WordWrap
        {
            get
            {
                try
                {
                    // Converted with Convert.ToBoolean, so a null native result reads as false,
                    // the same as the fallback.
                    if (IsConnected)
                        return Convert.ToBoolean(msfControl.GetType().InvokeMember(
                            "WordWrap", BindingFlags.GetProperty, null, msfControl, null));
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
                    if (IsConnected)
                    {
                        // The bool is passed boxed, the same way as the other flag setters in this
                        // region.
                        msfControl.GetType().InvokeMember(
                            "WordWrap", BindingFlags.SetProperty, null, msfControl, new object[] { value });
                    }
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
