using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using Extensibility;
using ObroVik.MSO;

namespace ObroVik.MSO
{
	#region OBDELIXCommandBarButton

	/// <summary>
	///  Command bar button object
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
    [Designer(typeof(OBDELIXCommandBarButtonDesigner))]
	public sealed class OBDELIXCommandBarButton: OBDELIXCommandBarControl
	{
        /// <summary>
        /// Occurs when the user clicks the button.
        /// </summary>
        [Description("Occurs when the user clicks the button.")]
        public event OBDELIXClick_EventHandler Click;	
		#region Private Fields
			private ICommandBarButton		button = null;
			private int						faceId = 0;
			private OBDELIXMsoCommandBarButtonHyperlinkType
											hyperlinkType = OBDELIXMsoCommandBarButtonHyperlinkType.obdelixMsoCommandBarButtonHyperlinkNone;
			private string					shortcutText = string.Empty;
			private OBDELIXMsoButtonState		state = OBDELIXMsoButtonState.obdelixMsoButtonUp;
			private OBDELIXMsoButtonStyle		style = OBDELIXMsoButtonStyle.obdelixMsoButtonCaption;
			private bool					builtInFace = true;
			private int						image = -1;
			private System.Windows.Forms.ImageList
											imageList = null;
            private System.Drawing.Color	imageTransparent = Color.Transparent;
            private bool                    disableStandardAction = false;
			private bool					inUse = false;
		#endregion

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCommandBarButton instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCommandBarButton.</param>
			public OBDELIXCommandBarButton(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCommandBarButton object instance.
			/// </summary>
			public OBDELIXCommandBarButton()
			{			
				InitializeComponent();
			}

			/// <summary>
			///  Overrides the Component.Dispose method.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected override void Dispose(bool disposing) 
			{
				base.Dispose(disposing);
			}
		#endregion

		#region Component Designer generated code
	
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{}
		#endregion

        #region Image

        /// <summary>
        /// Specifies the bitmap that appears on the button.
        /// </summary>
        [EditorAttribute(typeof(OBDELIXImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [Description("Specifies the bitmap that appears on the button.")]
        [TypeConverter(typeof(AdvancedImageIndexConverter))]
        [DefaultValue(-1)]
        public int Image
        {
            get
            {
                return image;
            }
            set
            {
                try
                {
                    // Values below -1 are ignored; -1 means no image.
                    if (value >= -1)
                    {
						image = value;
						// When detached, only the index is stored; the face is drawn later when
						// InitButton calls PutImage.
						if(IsConnected)
						{
							this.PutImage();
							// Toggling the width forces the live control to redraw, so the new
							// face shows at once.
							button.Width += 1;
							button.Width -= 1;
						}
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Specifies which color of the bitmap is to be transparent when the bitmap is drawn.
        /// </summary>
        [Browsable(true)]
        [Description("Specifies which color of the bitmap is to be transparent when the bitmap is drawn.")]
        public System.Drawing.Color ImageTransparentColor
        {
            get
            {
                return imageTransparent;
            }
            set
            {
                imageTransparent = value;
            }
        }

        /// <summary>
        /// An image list that will be used to add icons to command bar buttons.
        /// </summary>
        [Browsable(true),
        Description("An image list that will be used to add icons to command bar buttons."),
        RefreshProperties(RefreshProperties.Repaint),
        DefaultValue(null)]
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
                // Clearing the list also clears the index, because the index has no meaning
                // without a list.
                if (imageList is null)
                {
                    // This goes through the Image setter, so a connected button is redrawn with no
                    // image.
                    this.Image = -1;
                }
            }
        }

        #endregion

        #region Public Properties
			/// <summary>
			/// The ID number for the face of a command bar button control.
			/// </summary>
			[Browsable(true)]
			[Description("The ID number for the face of a command bar button control.")]
			[DefaultValue(0)]
			public int FaceID
			{
				get
				{
					if (IsConnected)
						return button.FaceId;

					return faceId;
				}
				set
				{
					try
					{
						// Negative face IDs are ignored and the stored value is kept.
						if (value >= 0)
						{
							if (IsConnected)
								button.FaceId = value;

							// The local copy is updated after the live control, so if the control
							// throws, the copy keeps its old value.
							faceId = value;
						}
					} 
					catch { }						
				}
			}

			/// <summary>
			/// Disables the action corresponding to the built-in button specified by the Id property.
            /// For example, see the DisableStandardAction example.
			/// </summary>
			[Browsable(true)]
			[Description("Disables the action corresponding to the built-in button specified by the Id property.")]
    	    [DefaultValue(false)]
            public bool DisableStandardAction
            {
                get
                {
                    return disableStandardAction;
                }
                set
                {
                    disableStandardAction = value;
                }
            }

			/// <summary>
			/// A type of the button hyperlink.
			/// </summary>
			[Browsable(true)]
			[Description("A type of the button hyperlink.")]
			[DefaultValue(OBDELIXMsoCommandBarButtonHyperlinkType.obdelixMsoCommandBarButtonHyperlinkNone)]
			public OBDELIXMsoCommandBarButtonHyperlinkType HyperlinkType
			{
				get
				{
					if (IsConnected)
						return button.HyperlinkType;

					return hyperlinkType;
				}
				set
				{
					try
					{
						if (IsConnected)
							button.HyperlinkType = value;

						hyperlinkType = value;
					} 
					catch { }
				}
			}

			/// <summary>
			/// Sets the shortcut key text displayed next to a button on a menu, a submenu, or a shortcut menu.
			/// </summary>
			[Browsable(true)]
			[Description("Sets the shortcut key text displayed next to a button on a menu, a submenu, or a shortcut menu.")]
			[DefaultValue("")]
			[EditorAttribute(typeof(OBDELIXShortcutEditor), typeof(UITypeEditor))]
			public string ShortcutText
			{
				get
				{
					if (IsConnected)
						return button.ShortcutText;

					return shortcutText;
				}
				set
				{
					try
					{
						// A null value is stored as an empty string.
						if (value != null)
						{
							// The text is normalised into modifiers in the order Ctrl, Shift, Alt,
							// followed by the remaining letters and digits in upper case. For
							// example, " shift+ctrl+s " becomes "Ctrl+Shift+S".
							shortcutText = value.Trim();
							if (shortcutText != string.Empty)
							{
								int ctrlIndex;
								string resultShortcut = string.Empty;
								ctrlIndex = Globals.IndexOfOBDELIXString(shortcutText, "CTRL");
								if (ctrlIndex >= 0)
								{
									resultShortcut += "Ctrl" + "+";
									// Removing the matched word keeps its letters out of the key
									// part that is built below.
									shortcutText = shortcutText.Remove(ctrlIndex, 4);
								}
								ctrlIndex = Globals.IndexOfOBDELIXString(shortcutText, "SHIFT");
								if (ctrlIndex >= 0)
								{
									resultShortcut += "Shift" + "+";
									shortcutText = shortcutText.Remove(ctrlIndex, 5);
								}
								ctrlIndex = Globals.IndexOfOBDELIXString(shortcutText, "ALT");
								if (ctrlIndex >= 0)
								{
									resultShortcut += "Alt" + "+";
									shortcutText = shortcutText.Remove(ctrlIndex, 3);
								}
								shortcutText = Globals.ToUpperOBDELIXString(shortcutText);
								// Separators such as '+' or spaces are dropped here; only letters
								// and digits survive.
								for (int i = 0; i < shortcutText.Length; i++)
								{
									if (Char.IsLetterOrDigit(shortcutText[i]))
										resultShortcut = resultShortcut + shortcutText[i];
								}
								shortcutText = resultShortcut;
							}
						}
						else
							shortcutText = string.Empty;

						// The normalised text is cached even when the live control rejects it.
						if (IsConnected)
							button.ShortcutText = shortcutText;
					} 
					catch {}
				}
			}

			/// <summary>
			/// The appearance of a command bar button controls.
			/// </summary>
			[Browsable(true)]
			[Description("The appearance of a command bar button controls.")]
			[DefaultValue(OBDELIXMsoButtonState.obdelixMsoButtonUp)]
			public OBDELIXMsoButtonState State
			{
				get
				{
					if (IsConnected)
						return button.State;

					return state;
				}
				set
				{
					try
					{
						if (IsConnected)
							button.State = value;

						state = value;
					} 
					catch { }
				}
			}

			/// <summary>
			/// Returns or sets the way a command bar button control is displayed.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the way a command bar button control is displayed.")]
			[DefaultValue(OBDELIXMsoButtonStyle.obdelixMsoButtonCaption)]
			public OBDELIXMsoButtonStyle Style
			{
				get
				{
					if (IsConnected)
						return button.Style;

					return style;
				}
				set
				{
					try
					{
						if (IsConnected)
							button.Style = value;

						style = value;
					} 
					catch { }
				}
			}

			/// <summary>
			/// As the command bar button control gets the button face image from the OBDELIXCustomButton image
			/// you need not to specify any image for the namesake commbat bar button object.
			/// </summary>
			[Browsable(false)]
			[DefaultValue(true)]
			public bool BuiltInFace
			{
				get
				{
					if (IsConnected)
						return button.BuiltInFace;

					return builtInFace;
				}
				set
				{
					try
					{
						if (IsConnected)
							button.BuiltInFace = value;

						builtInFace = value;
					} 
					catch { }
				}
			}
			#endregion

		/// <summary>
		/// Returns or sets the underlying object defined for the collection's items.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public override object ControlObj
		{
			get
			{
				return button;
			}
			set
			{
				Connect(value);
			}
		}

		#region internal members
			/// <summary>
			/// The inUse flag stops the handler from running again while a click is already being
			/// handled.
			/// </summary>
			internal void DoClick()
			{
				if ( Click != null && ! inUse )
				{
					inUse = true;
					try	
					{
						Click(this);
					}
					catch (Exception exc)
					{
						AddinModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					}
					finally
					{
						inUse = false;
					}
				}
			}
		#endregion
		#region Private methods
			private void OnButtonClick(ICommandBarButton button, ref bool handled)
			{
				// The standard action runs unless a handler below claims the click.
				handled = false;
				// Office raises Click on every button that shares this event source, so only the
				// control whose Tag matches this component is handled.
				if(Click != null && button.Tag == _ControlTag && !inUse)
				{
					inUse = true;
					// The click is marked handled only when DisableStandardAction is set, which
					// suppresses the built-in action for this Id.
					handled = DisableStandardAction;
					try	
					{			
						Click(this);
					}
					catch (Exception exc)
					{
						AddinModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					}
					finally
					{
						inUse = false;
					}
				}

				// The event argument is a COM reference that is passed in for this call, so it is
				// released on every path, including clicks that were ignored.
				Globals.ReleaseComObject(button);
			}
		#endregion

		#region Protected methods

			protected override void Connect(object button) 
			{	
				// The base connect runs first; any earlier button is then unhooked before the new
				// one is taken.
				base.Connect(button);	
				if(this.button != null)
					Disconnect();

				this.button = button as ICommandBarButton;
				if(this.button != null)
				{
					try
					{
						this.button.Click += new _CommandBarButtonEvents_ClickEventHandler(this.OnButtonClick);
					}
					catch {}
					// The control is marked connected even if hooking the event failed; only a
					// failed cast leaves it disconnected.
					isConnectedControl = true;
				}
			}

			protected override void Disconnect()
			{
				// The disconnect is guarded by this flag, so a second call does nothing.
				if(isConnectedControl)
				{	
					if(button != null)
					{
						try
						{
							button.Click -= new _CommandBarButtonEvents_ClickEventHandler(this.OnButtonClick);
						}
						catch {}

					}
					isConnectedControl = false;
				}
			}

			protected override OBDELIXBaseControlCollection GetSubCollection()
			{
				return null;
			}

			protected override object GetSupportedTypeControl()
			{
				return MsoControlType.msoControlButton;
			}

			/// <summary>
			/// This method can be used to update the underlying CommandBarButton 
			/// used to implement the @OBDELIXCommandBarButton object
			/// with the modifications you may have made to its properties
			/// using the source code previously compiled in debug mode.
			/// You should send the @AddinModule object as a parameter to the UpdateControlObj method.
			/// </summary>
			/// <param name="addinModule">The add-in module to which the current control belongs.</param>
			public override void UpdateControlObj(OBDELIXAddinModule addinModule)
			{
				base.UpdateControlObj(addinModule);

				// After the base class rebinds the control, the cached settings are pushed onto
				// the live button.
				if(IsConnected)
					this.InitButton();
			}
		#region Image utils members
					private void PutImage()
					{
						// A custom image is drawn only when an image index is set and no FaceID is
						// set; a nonzero FaceID takes priority.
						if ( AddinModule != null && Image != -1 && faceId == 0 )
						{
							// Without its own ImageList, the button uses the add-in module's
							// shared Images list.
							if(ImageList is null)
							{
								if(AddinModule.Images is null)
								{
									return;
								}
								else if (Image > AddinModule.Images.Images.Count-1)
								{
									// An index past the end is clamped to the last image. For an
									// empty list this gives -1, which the next check turns away.
									Image = AddinModule.Images.Images.Count-1; //Just out of range guard
								}
							}
							else if (Image > ImageList.Images.Count-1)
							{
								Image = ImageList.Images.Count-1;
							}
							// This handles the case where the clamped index is -1 because the list
							// is empty.
							if (Image < 0)
							{
								return;
							}

							object pic = null;
							IntPtr hWnd = IntPtr.Zero;
						
							bool success = true;
							// Reading Picture through late binding tests whether this host exposes
							// the Picture and Mask properties. If it does not, the clipboard and
							// PasteFace route below is used.
							try
							{
								pic = button.GetType().InvokeMember("Picture", BindingFlags.GetProperty, null, button, null);
							}
							catch
							{
								success = false;
							}
							finally
							{
								// The probe result is only a test, so the picture object is
								// released straight away.
								if ( pic != null )
								{
									Globals.ReleaseComObject(pic);
								}
							}

							try
							{
								if ( success )
								{
									Bitmap bmpResult = null;
									IntPtr srcBMP = IntPtr.Zero;
									IntPtr hDC = IntPtr.Zero;
									IntPtr hFontDmyDC = IntPtr.Zero;
									IntPtr pictureBMP = IntPtr.Zero;
									IntPtr hMaskBMP = IntPtr.Zero;
									IntPtr hFaceBMP = IntPtr.Zero;
									IntPtr hMaskOld = IntPtr.Zero;
									IntPtr hFaceOld = IntPtr.Zero;
									IntPtr hSrcDC = IntPtr.Zero;
									IntPtr hSrcOld = IntPtr.Zero;
									IntPtr hMaskDC = IntPtr.Zero;
									int transCol;
									// Two separate HBITMAPs are taken from one image. One is
									// selected into a DC for drawing, and the other is handed to
									// the OLE picture.
									if ( ImageList is null )
									{
										srcBMP = ((Bitmap)AddinModule.Images.Images[Image]).GetHbitmap();
										pictureBMP = ((Bitmap)AddinModule.Images.Images[Image]).GetHbitmap();
									}
									else
									{
										srcBMP = ((Bitmap)ImageList.Images[Image]).GetHbitmap();
										pictureBMP = ((Bitmap)ImageList.Images[Image]).GetHbitmap();
									}
									hDC = Win32.GetDC(hWnd);
									

									// All work is done on a fixed 16x16 cell, so larger images are
									// cropped to their top-left 16x16 pixels.
									hFontDmyDC = Win32.CreateCompatibleDC(hDC);
									hMaskDC = Win32.CreateCompatibleDC(hDC);
									hMaskBMP = Win32.CreateCompatibleBitmap(hDC, 16, 16);
									hFaceBMP = Win32.CreateCompatibleBitmap(hDC, 16, 16);
									// hMaskBMP sits in hFontDmyDC and hFaceBMP sits in hMaskDC.
									// The DC names do not match the bitmaps they hold.
									hMaskOld = Win32.SelectObject(hFontDmyDC, hMaskBMP);
									hFaceOld = Win32.SelectObject(hMaskDC, hFaceBMP);

									hSrcDC = Win32.CreateCompatibleDC(hDC);
									hSrcOld = Win32.SelectObject(hSrcDC, srcBMP);
									transCol = Win32.SetBkColor(hSrcDC, ColorTranslator.ToWin32(this.ImageTransparentColor));

									// This first pass copies the non-transparent pixels into a
									// bitmap whose background is undefined.
									Win32.TransparentBlt(hFontDmyDC, 0, 0, 16, 16, hSrcDC, 0, 0, 16, 16, (uint)ColorTranslator.ToWin32(this.ImageTransparentColor));
									// The inverse of that copy is written into hFaceBMP, to be
									// used as an AND mask in the second pass.
									Win32.BitBlt(hMaskDC, 0, 0, 16, 16, hFontDmyDC, 0, 0, Win32.NOTSRCCOPY);

									Win32.SetBkColor(hSrcDC, transCol);
									Win32.RECT r1 = default(Win32.RECT);
									Win32.SetRect(ref r1, 0, 0, 16, 16);
									// hMaskBMP is reset to white, so that transparent pixels come
									// out white in the final mask.
									Win32.FillRect(hFontDmyDC, ref r1, Win32.CreateSolidBrush((uint)ColorTranslator.ToWin32(Color.White)));

									Win32.TransparentBlt(hFontDmyDC, 0, 0, 16, 16, hSrcDC, 0, 0, 16, 16, (uint)ColorTranslator.ToWin32(this.ImageTransparentColor));
									// ANDing with the inverted copy leaves the mask bitmap that is
									// later assigned to button.Mask. This step depends on the
									// exact order of the three passes above.
									Win32.BitBlt(hFontDmyDC, 0, 0, 16, 16, hMaskDC, 0, 0, Win32.SRCAND);

									
									IPictureDisp pHoge = null;
									Win32.PICTDESC pd = default(Win32.PICTDESC);
									// 20 is the size of PICTDESC for a bitmap on 32-bit: four
									// 4-byte fields plus the handle.
									pd.cbSizeOfStruct = 20;
                                    pd.picType = (int)Win32.PICTYPE.PICTYPE_BITMAP;
									// Handles are narrowed to Int32 here, which assumes a 32-bit
									// process.
									pd.handle1 = pictureBMP.ToInt32();
                                    pd.handle2 = IntPtr.Zero.ToInt32();
                                    pd.handle3 = IntPtr.Zero.ToInt32();
									System.Guid Guid = typeof(IPictureDisp).GUID;
									
									// With fOwn set to false the picture does not take ownership
									// of the bitmap, so the bitmap is deleted by hand after it has
									// been assigned.
									Win32.OleCreatePictureIndirect(ref pd, ref Guid, false, ref pHoge);
									if(pHoge != null)
									{
										try
										{
											button.Picture = pHoge;
										}
										catch
										{
										}

										Win32.DeleteObject(pictureBMP);
									}

									// The mask is copied into a managed Bitmap and re-exported as
									// a fresh HBITMAP for the second picture. hMaskBMP itself
									// stays selected and is freed below.
									bmpResult = System.Drawing.Image.FromHbitmap(hMaskBMP);
									pictureBMP = bmpResult.GetHbitmap();
		                                			
									pd.handle1 = pictureBMP.ToInt32();
									pHoge = null;
									Win32.OleCreatePictureIndirect(ref pd, ref Guid, false, ref pHoge);
									if(pHoge != null)
									{
										try
										{											
											button.Mask = pHoge;
										}
										catch
										{
										}

										Win32.DeleteObject(pictureBMP);
									}

									hWnd = IntPtr.Zero;
					                                			
									// The original objects are selected back before each DC is
									// deleted, because GDI will not delete a bitmap that is still
									// selected into a DC.
									Win32.SelectObject(hSrcDC, hSrcOld);
									Win32.SelectObject(hFontDmyDC, hMaskOld);
									Win32.SelectObject(hFontDmyDC, hFaceOld);
					                                
									Win32.DeleteDC(hSrcDC);
									Win32.DeleteDC(hFontDmyDC);
									Win32.DeleteDC(hMaskDC);
									Win32.DeleteObject(hMaskBMP);
									Win32.DeleteObject(hFaceBMP);
									Win32.DeleteObject(srcBMP);
									// hWnd is zero, so the DC released here is the screen DC
									// obtained by GetDC above.
									Win32.ReleaseDC(IntPtr.Zero, hDC);
									bmpResult.Dispose();

								}
								else
								{
									// The user's clipboard contents are saved first, because this
									// route overwrites the clipboard in order to paste the face.
									IDataObject ido = null;
									try
									{
										//Saves current clipboard data
										ido = Clipboard.GetDataObject();
									}
									catch
									{
									}

									try
									{
										IntPtr srcBMP = IntPtr.Zero;
										IntPtr hDC = IntPtr.Zero;
										IntPtr hSrcDC = IntPtr.Zero;
										IntPtr hSrcOld = IntPtr.Zero;
										IntPtr hMaskDC = IntPtr.Zero;
										IntPtr hMaskBMP = IntPtr.Zero;
										IntPtr hMaskOld = IntPtr.Zero;

										if ( ImageList is null )
										{
											srcBMP = ((Bitmap)AddinModule.Images.Images[Image]).GetHbitmap();				
										}
										else
										{
											srcBMP = ((Bitmap)ImageList.Images[Image]).GetHbitmap();
										}
							
										hDC = Win32.GetDC(hWnd);
										hSrcDC = Win32.CreateCompatibleDC(hDC);
										hSrcOld = Win32.SelectObject(hSrcDC, srcBMP);

										//cache the source bitmap into a temporary DC
										hMaskDC = Win32.CreateCompatibleDC(hDC);
										hMaskBMP = Win32.CreateCompatibleBitmap(hDC, 16, 16);
										hMaskOld = Win32.SelectObject(hMaskDC, hMaskBMP);
										Win32.RECT r = default(Win32.RECT);

										Win32.SetRect(ref r, 0, 0, 16, 16);
										
										//erase the background of the temporary DC to the button face color
										Win32.FillRect(hMaskDC, ref r, Win32.GetSysColorBrush(Win32.COLOR_BTNFACE)); 

										//copy the source image to the temporary DC with the masking color as the transparent color
										Win32.TransparentBlt(hMaskDC, 0, 0, 16, 16, hSrcDC, 0, 0, 16, 16, (uint)ColorTranslator.ToWin32(this.ImageTransparentColor));

										// Passing 0 as the owner ties the clipboard to the current
										// task rather than to a window.
										Win32.OpenClipboard(0);
										Win32.EmptyClipboard();
										// Once SetClipboardData succeeds, the system owns
										// hMaskBMP, so it is deleted below only if the call
										// failed.
										IntPtr clipResult = Win32.SetClipboardData((uint)Win32.ClipboardFormats.CF_BITMAP, hMaskBMP);
										Win32.CloseClipboard();
					
										hWnd = IntPtr.Zero;
					                                			
										Win32.SelectObject(hMaskDC, hMaskOld);
										Win32.SelectObject(hSrcDC, hSrcOld);
					                                
										Win32.DeleteDC(hMaskDC);
										Win32.DeleteDC(hSrcDC);
										Win32.ReleaseDC(IntPtr.Zero, hDC);
										if(clipResult == IntPtr.Zero)
											Win32.DeleteObject(hMaskBMP);
										Win32.DeleteObject(srcBMP);

										try
										{
											// PasteFace reads the bitmap that was just placed on
											// the clipboard.
											button.PasteFace();
										}
										catch
										{
										}
									}
									finally
									{	//Restores default clipboard data
										// The saved data is put back even if the drawing or the
										// paste failed.
										if(ido != null)
										{
											try
											{
												Clipboard.SetDataObject(ido);
											}
											catch
											{
											}
										}
									}
								}
							}
							catch(Exception exc)
							{
								AddinModule.DoError(this, exc);
							}
						}
					}
		#endregion

		private void InitButton()
		{
			// These settings go through the public setters, so they reach the live button. Zero or
			// empty values are skipped so the control's existing values are not overwritten.
			if(faceId != 0)
				FaceID = faceId;
			if(shortcutText != string.Empty)
				ShortcutText = shortcutText;
			State = state;
			Style = style;
			HyperlinkType = hyperlinkType;
			// The image is drawn last, after FaceID, because PutImage does nothing when a FaceID
			// is set.
			PutImage();
		}

		protected override bool UpdateProperties(string regKey, bool forceUpdate)
		{
			bool updated = base.UpdateProperties (regKey, forceUpdate);

			// The button is reapplied only when the base class reports that something changed.
			if(IsConnected)
				if(updated)
					InitButton();

			return updated;
		}
		#endregion
	}
	#endregion

	#region OBDELIXCustomCommandBarComboBox

	/// <summary>
	/// The base class for the OBDELIXCommandBarComboBox.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
	public class OBDELIXCustomCommandBarComboBox : OBDELIXCommandBarControl
	{
		/// <summary>
		/// Occurs when the user change the contents of the combo box.
		/// </summary>
		[Description("Occurs when the user change the contents of the combo box.")]
		public event OBDELIXChange_EventHandler Change;

		#region Private Fields
			/// <summary>
			/// The disposed flag makes Dispose idempotent for the unhooking of the item collection.
			/// </summary>
			private bool					disposed = false;
			private ICommandBarComboBox		comboBox = null;
			private int						dropDownLines = 0;
			private int						dropDownWidth = 100;
			private OBDELIXStringCollection		items = null;
			private int						listHeaderCount = 0;
			private int						listIndex = 0;
			private string					text = string.Empty;
			private OBDELIXMsoComboStyle		style = OBDELIXMsoComboStyle.obdelixMsoComboNormal;
		#endregion

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCustomCommandBarComboBox instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCustomCommandBarComboBox.</param>
			public OBDELIXCustomCommandBarComboBox(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCustomCommandBarComboBox object instance.
			/// </summary>
			public OBDELIXCustomCommandBarComboBox()
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Releases resources.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(!disposed)
					{
						disposed = true;

						if(items != null)
						{
							// The handlers are removed before Clear, so clearing the list does not
							// call RemoveItem on a live combo box.
							items.OnInsertComplete -= new OBDELIXStringCollection.OBDELIXOnInsertComplete_EventHandler(ItemInsertComplete);
							items.OnRemoveComplete -= new OBDELIXStringCollection.OBDELIXOnRemoveComplete_EventHandler(ItemRemoveComplete);									
							items.Clear();
						}
					}
				}
				base.Dispose( disposing );
			}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			items = new OBDELIXStringCollection(this);
			if(items != null)
			{
				items.OnInsertComplete += new OBDELIXStringCollection.OBDELIXOnInsertComplete_EventHandler(ItemInsertComplete);
				items.OnRemoveComplete += new OBDELIXStringCollection.OBDELIXOnRemoveComplete_EventHandler(ItemRemoveComplete);
			}
		}
		#endregion

		#region Protected methods
			protected virtual int GetDropdownLines()
			{
				if(IsConnected)
					return comboBox.DropDownLines;

				return dropDownLines;
			}

			protected virtual void SetDropdownLines(int value)
			{
				try
				{
					if(IsConnected)
						comboBox.DropDownLines = value;

					dropDownLines = value;
				} 
				catch{}
			}

			protected virtual int GetDropDownWidth()
			{
				if(IsConnected)
					return comboBox.DropDownWidth;

				return dropDownWidth;
			}

			protected virtual void SetDropDownWidth(int value)
			{
				try
				{
					if(IsConnected)
						comboBox.DropDownWidth = value;

					dropDownWidth = value;
				} 
				catch{}
			}

			protected virtual OBDELIXStringCollection GetItems()
			{
				return items;			
			}

			protected virtual string GetItem(int index)
			{
				// Office list positions start at 1, while the local collection starts at 0, so the
				// index is shifted by one.
				if(IsConnected)
					return comboBox.get_List(index + 1);

				// When detached, an out-of-range index throws from the collection; this method
				// does not guard it.
				return items[index];			
			}

			protected virtual void SetItem(int index, string value)
			{
				try
				{
					if(IsConnected)
						comboBox.set_List(index + 1, value);

					// Setting an item updates both the live list and the cached list, so they stay
					// in step.
					items[index] = value;			
				} 
				catch{}
			}

			protected virtual int GetListCount()
			{
				if(IsConnected)
					return comboBox.ListCount;

				return items.Count;
			}

			protected virtual int GetListHeaderCount()
			{
				if(IsConnected)
					return comboBox.ListHeaderCount;

				return listHeaderCount;
			}

			protected virtual void SetListHeaderCount(int value)
			{
				try
				{
					if(IsConnected)
						comboBox.ListHeaderCount = value;

					listHeaderCount = value;
				} 
				catch{}
			}

			protected virtual int GetListIndex()
			{
				if(IsConnected)
					return comboBox.ListIndex;

				return listIndex;
			}

			protected virtual void SetListIndex(int value)
			{
				try
				{
					if(IsConnected)
						comboBox.ListIndex = value;

					listIndex = value;			
				} 
				catch{}
			}	

			/// <summary>
			/// Returns or sets the way a command bar combo box is displayed.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the way a command bar combo box is displayed.")]
			[DefaultValue(OBDELIXMsoComboStyle.obdelixMsoComboNormal)]
			public OBDELIXMsoComboStyle Style
			{
				get
				{
					if(IsConnected)
						return comboBox.Style;

					return style;
				}
				set
				{
					try
					{
						if(IsConnected)
							comboBox.Style = value;

						style = value;
					} 
					catch {}
				}
			}

			protected virtual string GetText()
			{
				if(IsConnected)
					return comboBox.Text;

				return text;
			}

			protected virtual void SetText(string value)
			{
				try
				{
					if(IsConnected)
						comboBox.Text = value;

					text = value;			
				} 
				catch{}
			}

		#endregion

		#region Public Properties
			/// <summary>
			/// Returns or sets the underlying object defined for the collection's items.
			/// </summary>
			[Browsable(false)]
			[DefaultValue(null)]
			public override object ControlObj
			{
				get
				{
					return comboBox;
				}
				set
				{
					Connect(value);
				}
			}
		#endregion

		#region Private methods

			private void ItemInsertComplete(int index, string value)
			{
				if(IsConnected)
				{
					// Office keeps no selection across a rebuild, so the selected position is
					// saved first.
					int listIndex = comboBox.ListIndex;
					// An insert rebuilds the whole live list from the collection, because the
					// control can only append items.
					comboBox.Clear();
					for(int i = 0; i < GetItems().Count; i++)
					{
						comboBox.AddItem(GetItems()[i], System.Type.Missing);
					}
					// The saved selection is restored only when it still points at an existing
					// item; position 0 means nothing was selected.
					if(listIndex > 0 && listIndex <= GetItems().Count)
						SetListIndex(listIndex);
				}
			}

			private void ItemRemoveComplete(int index)
			{
				// Removal maps directly, with the index shifted by one to the control's 1-based
				// position.
				if(IsConnected)
					comboBox.RemoveItem(index + 1);						
			}
		#endregion

		#region Public methods

			public void Clear()
			{
				items.Clear();
			}

			/// <summary>
			/// This event is raised when command bar combo box has been changed.
			/// </summary>
			/// <param name="combo">Command bar combo box object that has been changed.</param>
			private void OnControlChange(ICommandBarComboBox combo)
			{
				// Change is raised for every combo box on this event source, so only the one whose
				// Tag matches is handled.
				if(Change != null && combo.Tag == _ControlTag)
				{
					try
					{
						Change(this);
					}
					catch(Exception exc)
					{
						AddinModule.DoError(this, OBDELIXExternalException.Wrap(exc));
					}
				}				
				// The COM argument is released whether or not the event was handled.
				Globals.ReleaseComObject(combo);
			}
		#endregion

		#region Protected methods

			protected override void Connect(object comboBox) 
			{	
				base.Connect(comboBox);	
				if(this.comboBox != null)
					Disconnect();
				this.comboBox = comboBox as ICommandBarComboBox;
				if(this.comboBox != null)
				{
					try
					{
						this.comboBox.Change += new _CommandBarComboBoxEvents_ChangeEventHandler(this.OnControlChange);
					}
					catch {}
					// As with the button, a failed event hook still leaves the control marked
					// connected.
					isConnectedControl = true;
				}
			}

			protected override void Disconnect()
			{
				if(isConnectedControl)
				{	
					if(comboBox != null)
					{
						try
						{
							comboBox.Change -= new _CommandBarComboBoxEvents_ChangeEventHandler(this.OnControlChange);
						}
						catch {}
					}
					isConnectedControl = false;
				}
			}

			protected override OBDELIXBaseControlCollection GetSubCollection()
			{
				return null;
			}

			protected override object GetSupportedTypeControl()
			{
				return MsoControlType.msoControlComboBox;
			}

			/// <summary>
			/// Refreshes the Control object.
			/// You should send the @AddinModule object as a parameter to the UpdateControlObj method.
			/// </summary>
			/// <param name="addinModule">The add-in module to which the current command bar combo box belongs.</param>
			public override void UpdateControlObj(OBDELIXAddinModule addinModule)
			{
				base.UpdateControlObj(addinModule);
				if(IsConnected)
					InitComboBox();
			}

			internal void InitComboBox()
			{
				try
				{
					Style = style;

					// This is read after the control is attached, so it returns the live
					// selection, which takes priority over the cached one.
					int listIndex = GetListIndex();

					if(dropDownLines != 0)
						SetDropdownLines(dropDownLines);
					if(dropDownWidth != 0)
						SetDropDownWidth(dropDownWidth);
					// The live list is replaced with the cached items, so the control always ends
					// up matching the collection.
					comboBox.Clear();
					for(int i = 0; i < GetItems().Count; i++)
					{
						comboBox.AddItem(GetItems()[i], System.Type.Missing);
					}

					// Selection and header count are applied only to a list that is not empty.
					if(comboBox.ListCount > 0)
					{
						if(listIndex > 0)
						{
							// An index past the end is clamped to the last item; for example,
							// index 7 with 5 items selects item 5.
							if(listIndex <= comboBox.ListCount)
								SetListIndex(listIndex);
							else
								SetListIndex(comboBox.ListCount);
						}
						else if(this.listIndex > 0)
						{
							if(this.listIndex <= comboBox.ListCount)
								SetListIndex(this.listIndex);
							else
								SetListIndex(comboBox.ListCount);
						}

						// A header count larger than the list is ignored, not clamped.
						if(listHeaderCount > 0 && listHeaderCount <= comboBox.ListCount)
							SetListHeaderCount(listHeaderCount);
					}
				} 
				catch {}
			}
			protected override bool UpdateProperties(string regKey, bool forceUpdate)
			{
				bool updated = base.UpdateProperties (regKey, forceUpdate);
				// Unlike the button, the combo box is reinitialised even when the base class
				// reports no change.
				if(IsConnected)
					InitComboBox();			

				return updated;
			}
		#endregion
	}
	#endregion

	#region OBDELIXCommandBarComboBox

	/// <summary>
	/// Command bar combo box object
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	[ComVisible(false)]
    [Designer(typeof(OBDELIXCommandBarComboBoxDesigner))]
	public sealed class OBDELIXCommandBarComboBox : OBDELIXCustomCommandBarComboBox
	{

		#region Constructors
			/// <summary>
			/// Creates a new OBDELIXCommandBarComboBox instance.
			/// </summary>
			/// <param name="container">An IContainer that represents the container for the OBDELIXCommandBarComboBox.</param>
			public OBDELIXCommandBarComboBox(System.ComponentModel.IContainer container) : base(container)
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Creates a new OBDELIXCommandBarComboBox instance.
			/// </summary>
			public OBDELIXCommandBarComboBox()
			{			
				InitializeComponent();
			}

			/// <summary>
			/// Releases resources.
			/// </summary>
			/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
			protected override void Dispose( bool disposing )
			{
				base.Dispose( disposing );
			}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{}
		#endregion

		#region Public Properties
			/// <summary>
			/// Returns or sets the number of lines in a command bar combo box control.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the number of lines in a command bar combo box control.")]
			[DefaultValue(0)]
			public int DropDownLines
			{
				get
				{
					return this.GetDropdownLines();
				}
				set
				{
					// Negative values are ignored by this setter and by the other setters below.
					if(value >= 0)
						this.SetDropdownLines(value);
				}
			}		

			/// <summary>
			/// Returns or sets the width (in pixels) of the list.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the width (in pixels) of the list.")]
			[DefaultValue(100)]
			public int DropDownWidth
			{
				get
				{
					return this.GetDropDownWidth();
				}
				set
				{
					if(value >= 0)
						this.SetDropDownWidth(value);
				}
			}

			/// <summary>
			/// Provides access to the list of items (strings) in the list portion of the combo box.
			/// </summary>
			[Browsable(true)]
			[Description("Provides access to the list of items (strings) in the list portion of the combo box.")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 				
			public OBDELIXStringCollection Items
			{
				get
				{
					return this.GetItems();
				}
			}

			/// <summary>
			/// Foe internal use only.
			/// </summary>
			[Browsable(false)]
			public string this[int index] 
			{
				get
				{ 
					return this.GetItem(index); 
				}
				set 
				   {    
					   this.SetItem(index, value);    
				   } 
			}
			/// <summary>
			/// Foe internal use only.
			/// </summary>
			[Browsable(false)]
			public int ListCount
			{
				get
				{
					return this.GetListCount();
				}
			}		

			/// <summary>
			/// Returns or sets the number of list items in the command bar combo box control that appears above the separator line.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the number of list items in the command bar combo box control that appears above the separator line.")]
			[DefaultValue(0)]
			public int ListHeaderCount
			{
				get
				{
					return this.GetListHeaderCount();
				}
				set
				{
					if(value >= 0)
						this.SetListHeaderCount(value);
				}
			}
	
			/// <summary>
			/// Returns or sets the index number of the selected item in the list portion of the command bar combo box controls.
			/// </summary>
			[Browsable(true)]
			[Description("Returns or sets the index number of the selected item in the list portion of the command bar combo box controls.")]
			[DefaultValue(0)]
			public int ListIndex
			{
				get
				{
					return this.GetListIndex();
				}
				set
				{
					if(value >= 0)
						this.SetListIndex(value);
				}
			}

			/// <summary>
			/// The text of the combo box.
			/// </summary>
			[Browsable(true)]
			[Description("The text of the combo box.")]
		    [DefaultValue("")]
			public string Text
			{
				get
				{
					return this.GetText();
				}
				set
				{
					this.SetText(value);
				}
			}
		#endregion

	}
	#endregion
}
