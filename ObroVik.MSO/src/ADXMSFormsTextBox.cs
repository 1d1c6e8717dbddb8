using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	/// <summary>
	/// Class representing the MSForms TextBox control on COM forms.
	/// </summary>
    [ToolboxItem(false)]
    [Guid("55447881-2D50-4170-8913-C5E2B0AB5BDF")]
    [ToolboxBitmap(typeof(ADXMSFormsTextBox), "MSFTextBox.bmp")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultEvent("Change")]
    [Designer(typeof(ObroVik.MSO.ADXMSFormsControlDesigner))]
	public sealed class ADXMSFormsTextBox : ObroVik.MSO.ADXMSFormsControl, IMSFormsTextBoxEvents
    {
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfBeforeDragOver_EventHandler BeforeDragOver;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfBeforeDropOrPaste_EventHandler BeforeDropOrPaste;
        [CategoryAttribute("Control"), DescriptionAttribute("")]
        public event System.EventHandler Change;
        [CategoryAttribute("Control"), DescriptionAttribute("")]
        public event OBDELIXMsfDblClick_EventHandler DblClick;
        [CategoryAttribute("Control"), DescriptionAttribute("")]
        public event System.EventHandler DropButtonClick;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfError_EventHandler Error;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfKeyDown_EventHandler KeyDown;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfKeyPress_EventHandler KeyPress;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfKeyUp_EventHandler KeyUp;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfMouseDown_EventHandler MouseDown;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfMouseMove_EventHandler MouseMove;
        [DescriptionAttribute(""), CategoryAttribute("Control")]
        public event OBDELIXMsfMouseUp_EventHandler MouseUp;
        
        private System.ComponentModel.Container components = null;
        private bool disposed = false;

		/// <summary>
		/// Initializes a new instance of the ADXMSFormsTextBox class.
		/// </summary>
		public ADXMSFormsTextBox(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The component is added to the container before the components field is created, so
            // the container can dispose it with the rest.
            InitializeComponent();
        }

		/// <summary>
		/// Initializes a new instance of the ADXMSFormsTextBox class.
		/// </summary>
		public ADXMSFormsTextBox()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();
        }

		/// <summary>
		/// Releases the resources used by the ADXMSFormsTextBox.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // Only a disposing call from code marks the instance as disposed; a finalizer call
            // leaves the flag alone.
            if (disposing)
            {
	            if(!this.disposed)
                {
	                this.disposed = true;
                }
            }
            // The base class is disposed on every call, whether disposing or not.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The IID of the native text box's events interface, on which the base class advises this
        /// wrapper.
        /// </summary>
        internal override string GetGUID()
        {
            return "8BD21D12-EC42-11CE-9E0D-00AA006002F3";
        }

        internal override string GetVersionIndependentProgID()
        {
            // The version-independent ProgID that names the wrapped control without a version
            // suffix.
            return "Forms.TextBox";
        }

        [DescriptionAttribute(""), Browsable(false)]
        public override OBDELIXNativeMSFControl ControlType
        {
            // Identifies this wrapper to the base class as the text box kind.
            get
            {   return OBDELIXNativeMSFControl.msfTextBox; }
        }

		/// <summary>Returns or sets a value indicating whether the control is automatically resized to display its entire contents.</summary>
		/// <remarks>Use the AutoSize property to automatically resize the control to fit its contents. If the AutoSize property is set to True, the control is resized to fit its contents. If the AutoSize property is False, the size of the control is set manually.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool AutoSize
        {
            get
            {
                bool ret = false;
				// Every accessor follows the same contract: when not connected it does nothing,
				// and on failure it hands the exception to the hosting module instead of throwing
				// to the caller.
				try
				{
					// While the control is not connected, the getter returns the declared default
					// without touching COM.
					if (this.IsConnected)
					{
                        // Every member goes through late binding with InvokeMember on the runtime
                        // type of msfControl, so no interop types are needed at compile time; the
                        // member name string must match the COM name exactly, and a wrong name
                        // only shows up as an exception at run time.
                        object objret = this.msfControl.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, this.msfControl, null);
                        // Convert.ToBoolean accepts the COM boolean and numeric forms; a value it
                        // cannot convert throws and lands in the catch below.
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    // The exception is reported, not rethrown, so a failed read still returns the
                    // default value set above.
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        // The new value is boxed into a one-element argument array, as
                        // InvokeMember expects for a property set.
                        this.msfControl.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    // A failed write is reported here and leaves the caller unaware; the control
                    // keeps whatever value it had.
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets a value indicating whether an automatic tab occurs when the user enters the maximum allowable number of characters into the control.</summary>
		/// <remarks>Use the AutoTab property together with the MaxLength property.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool AutoTab
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("AutoTab", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("AutoTab", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Sets or returns a value that controls whether a single word or multiple words are expanded when the user selects text with AutoWord selection.</summary>
		/// <remarks>The AutoWordSelect setting affects the selection only when the text is selected with the mouse or by double-clicking.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool AutoWordSelect
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("AutoWordSelect", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("AutoWordSelect", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the background style for a control.</summary>
		/// <remarks>Use the BackStyle to control the background display for a control. Unlike the BackColor property, the BackStyle property can be set to transparent.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DescriptionAttribute("")]
        public ADXMSFormsBackStyle BackStyle
        {
            get
            {
                // Transparent is the value seen when not connected or when the read fails.
                ADXMSFormsBackStyle ret = ADXMSFormsBackStyle.fbsBackStyleTransparent;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("BackStyle", BindingFlags.GetProperty, null, this.msfControl, null);
                        // The COM value is cast to the enum with no range check, so an integer
                        // outside the declared members passes through as an unnamed enum value.
                        ret = (ADXMSFormsBackStyle) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        // The enum is passed boxed as itself; the COM side receives it through its
                        // underlying integer.
                        this.msfControl.GetType().InvokeMember("BackStyle", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the border color for a control.</summary>
		/// <remarks>Use the BorderColor property to determine the color of a border of a control. The BorderColor property has an effect only when the control has a border.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DescriptionAttribute("")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                // Silver is returned when not connected or when the read fails, not a color read
                // from the control.
                Color ret = Color.Silver;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("BorderColor", BindingFlags.GetProperty, null, this.msfControl,null);
                        // The control stores colors as OLE_COLOR integers with red in the low
                        // byte; 0x000000FF converts to red and 0x00FF0000 to blue.
                        ret = ColorTranslator.FromOle(Convert.ToInt32(objret));
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        // The color is converted back to an OLE_COLOR before the write; system
                        // colors keep their system-color value through ToOle.
                        this.msfControl.GetType().InvokeMember("BorderColor", BindingFlags.SetProperty, null, this.msfControl, new object[] {ColorTranslator.ToOle(value)});
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets a value indicating whether the control border is suppressed.</summary>
		/// <remarks>Use the BordersSuppress property to hide the border of the control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool BordersSuppress
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("BordersSuppress", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the border style for a control.</summary>
		/// <remarks>Use the BorderStyle property to specify the border style for a control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public ADXMSFormsBorderStyle BorderStyle
        {
            get
            {
                // None is the fallback when not connected or on failure.
                ADXMSFormsBorderStyle ret = ADXMSFormsBorderStyle.fbsBorderStyleNone;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.GetProperty, null, this.msfControl,null);
                        ret = (ADXMSFormsBorderStyle) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("BorderStyle", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns a value that indicates if a paste operation is possible.</summary>
		/// <remarks>Use the CanPaste property to determine whether you can successfully use the Paste method of the control.</remarks>
        [Browsable(false), DescriptionAttribute("")]
        public bool CanPaste
        {
            get
            {
                // False is returned when not connected or on failure, so callers treat an unknown
                // state as "cannot paste".
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CanPaste", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

		/// <summary>Sets or returns the insertion point’s line position.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute(""), Browsable(false)]
        public int CurLine
        {
            get
            {
                // Zero is the fallback both for a real first line and for a disconnected or failed
                // read; the two cannot be told apart from the return value.
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CurLine", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("CurLine", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

        /// <summary>Returns the preferred horizontal position of the insertion point.</summary>
        [DescriptionAttribute(""), Browsable(false)]
        public int CurTargetX
        {
            get
            {
                // Read-only; there is no setter, so assigning it does not compile.
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CurTargetX", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

        /// <summary>Returns the preferred vertical position of the insertion point.</summary>
        [Browsable(false), DescriptionAttribute("")]
        public int CurTargetY
        {
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CurTargetY", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

		/// <summary>Sets or returns the insertion point’s horizontal position.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public int CurX
        {
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CurX", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("CurX", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Sets or returns the insertion point’s vertical position.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public int CurY
        {
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("CurY", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("CurY", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns the display style of the control.</summary>
		/// <remarks>The DisplayStyle property is read-only.</remarks>
		[Browsable(false), DescriptionAttribute("")]
		public ADXMSFormsDisplayStyle DisplayStyle
		{
			get
			{
				// Zero cast to the enum is the fallback, whether or not a member with that value
				// is declared.
				ADXMSFormsDisplayStyle ret = (ADXMSFormsDisplayStyle)0;
				try
                {
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("DisplayStyle", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsDisplayStyle) Convert.ToInt32(objret);
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
			}
		}

		/// <summary>Returns or sets a value that indicates whether the drag-and-drop feature is enabled for the control.</summary>
        [DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ADXMSFormsDragBehavior DragBehavior
        {
            get
            {
                // Disabled is the fallback when not connected or on failure.
                ADXMSFormsDragBehavior ret = ADXMSFormsDragBehavior.fdbDragBehaviorDisabled;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("DragBehavior", BindingFlags.GetProperty, null, this.msfControl,null);
                        ret = (ADXMSFormsDragBehavior) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("DragBehavior", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the symbol displayed on the drop-down button.</summary>
		/// <remarks>Use the DropButtonStyle property to determine the appearance of the drop-down button of the control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public ADXMSFormsDropButtonStyle DropButtonStyle
        {
            get
            {
                // Plain is the fallback when not connected or on failure.
                ADXMSFormsDropButtonStyle ret = ADXMSFormsDropButtonStyle.fdbsDropButtonStylePlain;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("DropButtonStyle", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsDropButtonStyle) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("DropButtonStyle", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Sets or returns whether an existing selection of text in a control is selected when that control is entered.</summary>
		/// <remarks>Use the EnterFieldBehavior property to determine whether an existing selection of text in a control is selected when that control is entered.</remarks>
        [Browsable(false), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ADXMSFormsEnterFieldBehavior EnterFieldBehavior
        {
            get
            {
                // SelectAll is the fallback when not connected or on failure.
                ADXMSFormsEnterFieldBehavior ret = ADXMSFormsEnterFieldBehavior.fefbEnterFieldBehaviorSelectAll;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("EnterFieldBehavior", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsEnterFieldBehavior) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("EnterFieldBehavior", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether line-break behavior is inserted into a text control when ENTER key is pressed, or simply moves focus to another control.</summary>
		/// <remarks>Use the EnterKeyBehavior property to determine what happens when the user presses ENTER while using your control. If True, a carriage return in the control is inserted when the user presses ENTER. If False, pressing ENTER moves the focus to the next control.</remarks>
        [Browsable(false), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnterKeyBehavior
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("EnterKeyBehavior", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("EnterKeyBehavior", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the text font.</summary>
		/// <remarks>Use the Font property to determine the font of the text displayed in a control.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DescriptionAttribute("")]
        public System.Drawing.Font Font
       {
            get
            {
                // Null is also what the getter returns when the control is not connected or any
                // part of the read fails.
                System.Drawing.Font ret = null;
				try
				{
					if (this.IsConnected)
					{
                        object objfnttmp = this.msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, null);
                        // If the control reports no font object, the getter returns null rather
                        // than a default Font, so callers must handle null.
                        if (objfnttmp != null)
                        {
                            bool fbold = Convert.ToBoolean(objfnttmp.GetType().InvokeMember("Bold", BindingFlags.GetProperty, null, objfnttmp, null));
                            // CharSet is read as Int16 but Font takes a byte, so the later (byte)
                            // cast keeps only the low byte in the default unchecked context; 0
                            // stays 0 and 204 stays 204.
                            short fcharset = Convert.ToInt16(objfnttmp.GetType().InvokeMember("CharSet", BindingFlags.GetProperty, null, objfnttmp, null));
                            bool fitalic = Convert.ToBoolean(objfnttmp.GetType().InvokeMember("Italic", BindingFlags.GetProperty, null, objfnttmp, null));
                            string fname = Convert.ToString(objfnttmp.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, objfnttmp, null));
                            // Size comes back as a number of any COM numeric type, so it goes
                            // through Convert.ToDecimal and is narrowed to float only when the
                            // Font is built; 9.75 stays 9.75f.
                            decimal fsize = Convert.ToDecimal(objfnttmp.GetType().InvokeMember("Size", BindingFlags.GetProperty, null, objfnttmp, null));
                            bool fstrikethrough = Convert.ToBoolean(objfnttmp.GetType().InvokeMember("Strikethrough", BindingFlags.GetProperty, null, objfnttmp, null));
                            bool funderline = Convert.ToBoolean(objfnttmp.GetType().InvokeMember("Underline", BindingFlags.GetProperty, null, objfnttmp, null));
                            // The style starts as Regular (zero), and each true flag is OR-ed in,
                            // so all four false gives a plain font.
                            System.Drawing.FontStyle fs = new System.Drawing.FontStyle();
                            if (fbold) fs |= System.Drawing.FontStyle.Bold;
                            if (fitalic) fs |= System.Drawing.FontStyle.Italic;
                            if (fstrikethrough) fs |= System.Drawing.FontStyle.Strikeout;
                            if (funderline) fs |= System.Drawing.FontStyle.Underline;
                            
                            // The COM font's attributes are folded into one System.Drawing.Font in
                            // points; for example Name "Arial", Size 9.75, Bold and Underline true
                            // and CharSet 0 give new Font("Arial", 9.75f, Bold | Underline, Point,
                            // 0).
                            ret = new System.Drawing.Font(fname, (float)fsize, fs, System.Drawing.GraphicsUnit.Point, (byte)fcharset);
                        }
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            
            set
            {
				try
				{
					if (this.IsConnected)
					{
                        // The setter edits the control's existing font object in place rather than
                        // building a new COM font, so attributes not written here keep their
                        // current values.
                        object objfnttmp = this.msfControl.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.msfControl, null);
                        // With no font object on the control, the assignment does nothing and
                        // reports no error.
                        if (objfnttmp != null)
                        {
                            // Name is written first, before size and style, so the later
                            // attributes apply to the newly named face.
                            objfnttmp.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Name});
                            objfnttmp.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Size});
                            // Weight is written before Bold, so Bold is the last of the two to be
                            // applied to the font object.
                            objfnttmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, objfnttmp, new Object[] {0});
                            objfnttmp.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Bold});
                            // GdiCharSet is a byte and is widened to short to match the COM
                            // CharSet property type.
                            objfnttmp.GetType().InvokeMember("CharSet", BindingFlags.SetProperty, null, objfnttmp, new Object[] {(short)value.GdiCharSet});
                            objfnttmp.GetType().InvokeMember("Italic", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Italic});
                            objfnttmp.GetType().InvokeMember("Strikethrough", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Strikeout});
                            objfnttmp.GetType().InvokeMember("Underline", BindingFlags.SetProperty, null, objfnttmp, new Object[] {value.Underline});
                            // The edited font object is assigned back through the control's Font
                            // property, so the control takes the changes as one font assignment.
                            this.msfControl.GetType().InvokeMember("Font", BindingFlags.SetProperty, null, this.msfControl, new Object[] {objfnttmp});
                        }
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
                
        }

		/// <summary>Returns or sets whether the text style is set to bold.</summary>
		/// <remarks>Use the FontBold property to set the bold style of the owner of the font property.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool FontBold
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontBold", BindingFlags.GetProperty, null, this.msfControl,null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontBold", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether the text style is set to italic.</summary>
		/// <remarks>Use the FontItalic property to set the italic style of the owner of the Font property.</remarks>
        [DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool FontItalic
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontItalic", BindingFlags.GetProperty, null, this.msfControl,null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontItalic", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the text font name.</summary>
		/// <remarks>The FontName property provides the name of the font used for all text in a control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public string FontName
        {
            get
            {
                // Empty string is the fallback; Convert.ToString also turns a null COM result into
                // an empty string.
                string ret = string.Empty;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontName", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToString(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontName", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the point size of the font text.</summary>
		/// <remarks>The FontSize property will change the size of all text in a control. Use this property to determine the size of the text displayed in a control.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DescriptionAttribute("")]
        public decimal FontSize
        {
            get
            {
                // Zero is the fallback size when not connected or on failure.
                decimal ret = new decimal(0);
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontSize", BindingFlags.GetProperty, null, this.msfControl, null);
                        // The size is kept as decimal so a fractional point size such as 10.5
                        // reads back unchanged.
                        ret = Convert.ToDecimal(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontSize", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether the text style is set to strikethrough.</summary>
		/// <remarks>Use the FontStrikethru to display a line struck through each character of the text in a control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool FontStrikethru
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontStrikethru", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether the text style is set to underlined.</summary>
		/// <remarks>Use the FontUnderline property to set the control text will be displayed underlined.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute(""), Browsable(false)]
        public bool FontUnderline
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontUnderline", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the text weight.</summary>
		/// <remarks>Font weight is a value between 0 through 1000, where 400 is normal, 700 is bold, and 900 is heavy.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public short FontWeight
        {
            get
            {
                // Zero is the fallback weight when not connected or on failure.
                short ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("FontWeight", BindingFlags.GetProperty, null, this.msfControl, null);
                        // The weight is read as Int16; a value outside the short range would throw
                        // in the conversion and be reported, returning zero.
                        ret = Convert.ToInt16(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("FontWeight", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether selected text is highlighted in a TextBox or ComboBox control that does not have a focus.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool HideSelection
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("HideSelection", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("HideSelection", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the Input Method Editor (IME) mode of the control.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public ADXMSFormsIMEMode IMEMode
        {
            get
            {
                // NoControl is the fallback when not connected or on failure.
                ADXMSFormsIMEMode ret = ADXMSFormsIMEMode.fimIMEModeNoControl;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("IMEMode", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsIMEMode) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("IMEMode", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether a control is resized to show entire lines.</summary>
		/// <remarks>Use the IntegralHeight property to determine whether the height of a text box can be resized to show a partial line.</remarks>
        [Browsable(false), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IntegralHeight
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("IntegralHeight", BindingFlags.GetProperty, null, this.msfControl,null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("IntegralHeight", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns the number of lines in the text box.</summary>
		/// <remarks>The LineCount property works with multiline TextBox controls.</remarks>
        [Browsable(false), DescriptionAttribute("")]
        public int LineCount
        {
            // Read-only; zero is returned when not connected or on failure.
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("LineCount", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

		/// <summary>Returns or sets whether an object can be edited.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool Locked
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("Locked", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("Locked", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets a value indicating the maximum amount of characters a user can enter into a TextBox control.</summary>
		/// <remarks>When the MaxLength property is set to zero, there is no maximum length for the text in the control.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public int MaxLength
        {
            get
            {
                // Zero is the fallback here, the same value the summary gives for no maximum, so a
                // failed read is indistinguishable from an unlimited box.
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("MaxLength", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("MaxLength", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether the text box accepts and displays multiple lines of text.</summary>
		/// <remarks>Use the MultiLine property to determine whether a TextBox control accepts and displays multiple lines of text. If this property is True, control is set to display and accept multiple lines of text. If the property is False, the control is set to display and accept only single line values.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool MultiLine
        {
           get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("MultiLine", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("MultiLine", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the placeholder character displayed instead of the characters the user enters.</summary>
		/// <remarks>Use the PasswordChar property to display in control PASSWORD characters instead of actual letters to hide and protect the password.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public string PasswordChar
        {
            get
            {
                // The password character is exchanged as a string, not a char; an empty string is
                // the fallback.
                string ret = string.Empty;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("PasswordChar", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToString(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("PasswordChar", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets a value indicating whether a text box displays a selection margin along the left edge of the control.</summary>
		/// <remarks>The SelectionMargin property determines the behavior of the text box when the user clicks in the selection margin.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool SelectionMargin
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("SelectionMargin", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("SelectionMargin", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the number of characters the user selected in a TextBox control.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public int SelLength
        {
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("SelLength", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("SelLength", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the starting point of text selected in a text box.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public int SelStart
        {
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("SelStart", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("SelStart", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Sets or returns the selection text within a control.</summary>
        [DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string SelText
        {
            get
            {
                // Empty string is returned both for no selection and for a disconnected or failed
                // read.
                string ret = string.Empty;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("SelText", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToString(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        // Writing SelText goes to the control as the selection text; a null value
                        // is passed through unchanged.
                        this.msfControl.GetType().InvokeMember("SelText", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets when the drop-down button on the TextBox control is displayed.</summary>
		/// <remarks>Use the ShowDropButtonWhen property to determine when to display the drop-down button or, if not to display it.</remarks>
        [Browsable(false), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ADXMSFormsShowDropButtonWhen ShowDropButtonWhen
        {
            get
            {
                // Never is the fallback when not connected or on failure.
                ADXMSFormsShowDropButtonWhen ret = ADXMSFormsShowDropButtonWhen.fsdbShowDropButtonWhenNever;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("ShowDropButtonWhen", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsShowDropButtonWhen) Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("ShowDropButtonWhen", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets a value that indicates whether a control appears flat or three-dimensional (3D).</summary>
		/// <remarks>Use the SpecialEffect property to specify the appearance of a control.</remarks>
		[Browsable(false), DescriptionAttribute(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ADXMSFormsButtonEffect SpecialEffect
		{
			get
			{
				// Flat is the fallback when not connected or on failure.
				ADXMSFormsButtonEffect ret = ADXMSFormsButtonEffect.fbeButtonEffectFlat;
				try
                {
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsButtonEffect)Convert.ToInt32(objret);
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
			}
            set
            {
                try
                {
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("SpecialEffect", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
		}

		/// <summary>Returns or sets whether a tab character is inserted into a text control when TAB key is pressed, or the focus simply moves to another control.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool TabKeyBehavior
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("TabKeyBehavior", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("TabKeyBehavior", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>The Text property specifies the text a control displays in the TextBox.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public string Text
        {
            get
            {
                // Empty string is the fallback, and a null COM result also becomes an empty
                // string.
                string ret = string.Empty;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToString(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets the alignment of text within the text box.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public ADXMSFormsTextAlign TextAlign
        {
            get
            {
                // Zero cast to the enum is the fallback when not connected or on failure.
                ADXMSFormsTextAlign ret = (ADXMSFormsTextAlign)0;
				try
                {
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("TextAlign", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = (ADXMSFormsTextAlign) Convert.ToInt32(objret);
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
                {
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("TextAlign", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
					}
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns the length of the text in the selected control.</summary>
		/// <remarks>Use the TextLength to return the character length of the text in a TextBox control. When the TextBox control's MultiLine property is True, carriage returns and line feeds are each considered to be one character.
		/// <para>The TextLength property is read-only.</para></remarks>
        [Browsable(false), DescriptionAttribute("")]
        public int TextLength
        {
            // Read-only; zero is returned when not connected or on failure.
            get
            {
                int ret = 0;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("TextLength", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToInt32(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

		/// <summary>Returns a value indicating whether the content of the control is valid.</summary>
		/// <remarks>The Valid property is read-only.</remarks>
        [DescriptionAttribute(""), Browsable(false)]
        public bool Valid
        {
            // Read-only; false is returned when not connected or on failure, so a failed read
            // looks like invalid content.
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Value is passed through as a raw object with no conversion in either direction.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public object Value
        {
            get
            {
				try
				{
					if (this.IsConnected)
					{
                        // The COM result is returned as is, so its runtime type is whatever the
                        // control supplies.
                        return this.msfControl.GetType().InvokeMember("Value", BindingFlags.GetProperty, null, this.msfControl, null);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                // Null means not connected or a failed read; a null from the control itself looks
                // the same.
                return null;
            }
            set
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, this.msfControl, new object[] {value});
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Returns or sets whether text wraps when a multi-line TextBox control reaches the right border.</summary>
		/// <remarks>Use WordWrap property to indicate if text is to wrap when a multi-line control reaches the right border. If WordWrap is false, the text does not wrap. If WordWrap is True, the text wraps to the next line when it reaches the right end of the control, unless the text contains a manual carriage return.
		/// <para>The WordWrap property has no effect when the MultiLine property is False.</para></remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DescriptionAttribute("")]
        public bool WordWrap
        {
            get
            {
                bool ret = false;
				try
				{
					if (this.IsConnected)
					{
                        object objret = this.msfControl.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, this.msfControl, null);
                        ret = Convert.ToBoolean(objret);
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
                return ret;
            }
            set 
            {
				try
				{
					if (this.IsConnected)
					{
                        this.msfControl.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.msfControl, new object[] { value });
					}
				}
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, ex);
                }
            }
        }

		/// <summary>Copies the current selection in the control to the Clipboard.</summary>
        [DescriptionAttribute("")]
        public void Copy()
        {
			// Methods follow the property contract: nothing happens when not connected, and
			// failures are reported, not thrown.
			try
			{
				if (this.IsConnected)
				{
                	// InvokeMethod with a null argument array calls the COM method with no
                	// parameters.
                	this.msfControl.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.msfControl, null);
				}
			}
            catch (Exception ex)
            {
                this.Owner.MainModule.DoError(this, ex);
            }
        }

		/// <summary>Moves the current selection in the control to the clipboard.</summary>
        [DescriptionAttribute("")]
        public void Cut()
        {
			try
			{
				if (this.IsConnected)
				{
                	this.msfControl.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, this.msfControl, null);
				}
			}
            catch (Exception ex)
            {
                this.Owner.MainModule.DoError(this, ex);
            }
        }

		/// <summary>Inserts the Clipboard contents in the control at the current insertion point.</summary>
        [DescriptionAttribute("")]
        public void Paste()
        {
			try
			{
				if (this.IsConnected)
				{
                	this.msfControl.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.msfControl, null);
				}
			}
            catch (Exception ex)
            {
                this.Owner.MainModule.DoError(this, ex);
            }
        }

        #region IMSFormsTextBoxEvents Members
        /// <summary>
        /// Event sinks are called by the control through IMSFormsTextBoxEvents and forwarded to the
        /// matching public event with this component as sender.
        /// </summary>
        void IMSFormsTextBoxEvents.BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift)
        {
            // With no subscribers the event is dropped without any call.
            if (this.BeforeDragOver != null)
            {
                try
                {
                    // The cancel and effect arguments are passed through as the objects the
                    // control supplied, so handlers see them exactly as received.
                    this.BeforeDragOver(this, cancel, data, x, y, dragState, effect, shift);
                }
                catch (Exception ex)
                {
                    // A handler's exception is wrapped with OBDELIXExternalException.Wrap before
                    // reporting, so it is kept apart from errors raised inside this component and
                    // does not propagate back into the control.
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift)
        {
            if (this.BeforeDropOrPaste != null)
            {
                try
                {
                    this.BeforeDropOrPaste(this, cancel, action, data, x, y, effect, shift);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.Change()
        {
            if (this.Change != null)
            {
                try
                {
                    // Change carries no data, so EventArgs.Empty is passed.
                    this.Change(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.DblClick(object cancel)
        {
            if (this.DblClick != null)
            {
                try
                {
                    this.DblClick(this, cancel);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.DropButtonClick()
        {
            if (this.DropButtonClick != null)
            {
                try
                {
                    this.DropButtonClick(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// The control's error details are forwarded field by field; description and cancelDisplay
        /// stay as objects the handler receives untouched.
        /// </summary>
        void IMSFormsTextBoxEvents.Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay)
        {
            if (this.Error != null)
            {
                try
                {
                    this.Error(this, number, description, sCode, source, helpFile, helpContext, cancelDisplay);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.KeyDown(object keyCode, short shift)
        {
            if (this.KeyDown != null)
            {
                try
                {
                    this.KeyDown(this, keyCode, shift);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.KeyPress(object keyAscii)
        {
            if (this.KeyPress != null)
            {
                try
                {
                    this.KeyPress(this, keyAscii);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.KeyUp(object keyCode, short shift)
        {
            if (this.KeyUp != null)
            {
                try
                {
                    this.KeyUp(this, keyCode, shift);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        /// <summary>
        /// Mouse coordinates arrive as floats and are forwarded unchanged with the button and shift
        /// codes.
        /// </summary>
        void IMSFormsTextBoxEvents.MouseDown(short button, short shift, float x, float y)
        {
            if (this.MouseDown != null)
            {
                try
                {
                    this.MouseDown(this, button, shift, x, y);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.MouseMove(short button, short shift, float x, float y)
        {
            if (this.MouseMove != null)
            {
                try
                {
                    this.MouseMove(this, button, shift, x, y);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }

        void IMSFormsTextBoxEvents.MouseUp(short button, short shift, float x, float y)
        {
            if (this.MouseUp != null)
            {
                try
                {
                    this.MouseUp(this, button, shift, x, y);
                }
                catch (Exception ex)
                {
                    this.Owner.MainModule.DoError(this, OBDELIXExternalException.Wrap(ex));
                }
            }
        }
        #endregion
    }
}
