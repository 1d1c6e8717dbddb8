/*
 * Defines the abstract base for document-bound add-in modules, plus several design-time editors
 * for the property grid. Once InitializeComponents has run, the module indexes the
 * ADXMSFormsControl components of its container into two lists: one keyed by container position,
 * one keyed by control name. Its public lookups count positions among the collected controls only.
 * The collection editors limit which item types can be added and restyle the standard collection
 * form into a dialog with a single Close button. The image index editor paints a thumbnail of the
 * image that an index selects.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;


namespace ObroVik.MSO
{
    #region OBDELIXDocumentModule

    [ToolboxItem(false)]
    [System.Runtime.InteropServices.Guid("8BD267E8-037C-40fd-9472-54065D3E6333")]
    public abstract class OBDELIXDocumentModule : OBDELIXAddinAdditionalModule
    {
        #region Internal Methods
        /// <summary>
        /// Subclasses supply the document name, the connection state and the step that connects to
        /// a target object.
        /// </summary>
        internal abstract string GetDocumentName();
        public abstract bool IsConnected { get; }
        internal abstract bool ConnectTo(object target);
        #endregion
        //==========================================================================
        #region constructor/destructor
        private bool disposed = false;

        /// <summary>
        /// Registers the module with the given container before initializing; the parameterless
        /// constructor skips this.
        /// </summary>
        public OBDELIXDocumentModule(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public OBDELIXDocumentModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears both control lists at most once, guarded by disposed. The lists may still be null
        /// if InitializeComponents never ran. The base Dispose is called on every path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(! disposed)
                {
                    disposed = true;

                    if(ctrlByIndex != null)
                    {
                        ctrlByIndex.Clear();
                    }

                    if(ctrlByName != null)
                    {
                        ctrlByName.Clear();
                    }
                }
            }
            base.Dispose( disposing );
        }
    
        #endregion
        //==========================================================================
        #region Component Designer generated code
        
        private void InitializeComponent()
        {
        }
        #endregion
        //==========================================================================
        #region Members
        private SortedList ctrlByName;
        /// <summary>
        /// ctrlByIndex is keyed by each control's position in the container, so keys can have gaps,
        /// but SortedList keeps them ordered. ctrlByName is keyed by ControlName.
        /// </summary>
        private SortedList ctrlByIndex;

        /// <summary>
        /// Set from GetContainer during InitializeComponents. While it is null, every lookup
        /// returns its not-found value.
        /// </summary>
        private IContainer obdelixComponents;
        private string propertyId = string.Empty;
        private string propertyValue = string.Empty;

        #endregion
        //==========================================================================
        #region Internal callable methods
        internal override void InitializeComponents()
        {
            // Base initialization runs first. The lists are then rebuilt from scratch, so a
            // repeated call drops earlier entries.
            base.InitializeComponents();

            obdelixComponents = GetContainer();
            ctrlByName = new SortedList();
            ctrlByIndex = new SortedList();

            if(obdelixComponents != null)
            {
                IComponent com;
                for (int i = 0; i < obdelixComponents.Components.Count; i++)
                {
                    com = obdelixComponents.Components[i];
                    if(com is ADXMSFormsControl)
                    {
                        // Example: components [timer, ctlA, other, ctlB] give index keys 1 and 3,
                        // which GetByIndex exposes as positions 0 and 1. Two controls with the
                        // same ControlName leave only the later one in ctrlByName, while both stay
                        // in ctrlByIndex. A null ControlName makes SortedList throw
                        // ArgumentNullException.
                        ctrlByIndex[i] = com;
                        ctrlByName[(com as ADXMSFormsControl).ControlName] = com;
                    }
                }
            }
        }

        internal System.Collections.SortedList CtrlByName
        {
            get
            {
                return ctrlByName;
            }
        }

        internal System.Collections.SortedList CtrlByIndex
        {
            get
            {
                return ctrlByIndex;
            }
        }

        #endregion
        //==========================================================================
        #region Public members
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(OBDELIXForCheckingPurposesConverter))]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Document")]
        [Editor(typeof(OBDELIXDocumentPropertiesEditor),
          typeof(System.Drawing.Design.UITypeEditor))]
        public string PropertyId
        {
            // Plain backing-field storage. RefreshProperties.All makes the property grid re-query
            // all properties after this one changes; the editor and converter affect only
            // design-time editing.
            get
            {
                return this.propertyId;
            }
            set
            {
                this.propertyId = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing ties it to PropertyId.
        /// </summary>
        [Category("Document")]
        [DefaultValue("")]
        [TypeConverter(typeof(OBDELIXForCheckingPurposesConverter))]
        [Browsable(true)]
        public string PropertyValue
        {
            get
            {
                return this.propertyValue;
            }
            set
            {
                this.propertyValue = value;
            }
        }

        [Browsable(false)]
        public int MSFControlsCount
        {
            get
            {
                // Counts the collected controls; valid only after InitializeComponents has created
                // the lists.
                return ctrlByIndex.Count;
            }
        }

        /// <summary>
        /// index is a position among the collected controls, 0 to count-1, not the container index.
        /// Out of range, or no container, gives null.
        /// </summary>
        public ADXMSFormsControl MSFControls(int index)
        {
            if(obdelixComponents != null)
            {
                if(index >= 0 && index < ctrlByIndex.Count)
                {
                    return (ctrlByIndex.GetByIndex(index) as ADXMSFormsControl);
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves the name through ctrlByName, then searches for its position. An unknown name
        /// yields null from SortedList and therefore -1.
        /// </summary>
        public int MSFControlIndexByName(string controlName)
        {
            if(obdelixComponents != null)
            {
                if(controlName != string.Empty)
                {
                    return MSFControlIndexOf(ctrlByName[controlName] as ADXMSFormsControl);
                }
            }
            return -1;
        }

        public ADXMSFormsControl MSFControlByName(string controlName)
        {
            if(obdelixComponents != null)
            {
                if(controlName != string.Empty)
                {
                    return ctrlByName[controlName] as ADXMSFormsControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search with Equals over the ordered list. It returns the same position that
        /// MSFControls accepts, or -1.
        /// </summary>
        public int MSFControlIndexOf(ADXMSFormsControl control)
        {
            if(obdelixComponents != null)
            {
                if(control != null)
                {
                    for (int i = 0; i < ctrlByIndex.Count; i++)
                    {
                        if(ctrlByIndex.GetByIndex(i).Equals(control))
                        {
                            return i;
                        }
                    }
                }
            }

            return -1;
        }
        #endregion
    }

    #endregion


    /// <summary>
    /// Collection editor for command bar controls whose Add menu offers the seven listed types.
    /// </summary>
    class OBDELIXCommandBarControlCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
		private Type[] types = null;
		public OBDELIXCommandBarControlCollectionEditor(Type type): base(type)
		{	
            this.types = new Type[] {
										typeof(OBDELIXCommandBarButton),
										typeof(OBDELIXCommandBarComboBox),
										typeof(OBDELIXCommandBarEdit),
										typeof(OBDELIXCommandBarPopup),
										typeof(OBDELIXCommandBarDropDownList),
										typeof(OBDELIXCommandBarControl),
										typeof(OBDELIXCommandBarAdvancedControl) };
		}

		/// <summary>
		/// The returned array fixes which item types the Add button can create.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
			return this.types;
		}

        /// <summary>
        /// Restyles the base collection form: help and cancel are hidden, OK becomes Close and
        /// moves 130 pixels right, and the members label is renamed. Controls are matched by the
        /// base form's control names, so a name not found leaves that control unchanged. Only the
        /// form's top-level controls are visited.
        /// </summary>
        protected override CollectionForm CreateCollectionForm()
        {
			CollectionForm form = base.CreateCollectionForm();

			Form frm = form;
			frm.Text = "OBDELIXCommandBarControl Collection Editor";

			foreach(Control ctrl in frm.Controls)
			{
				switch(ctrl.Name)
				{
					case "helpButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "cancelButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "okButton":
					{
						ctrl.Text = "Close";
						ctrl.Left += 130;
                        break;
					}
					case "membersLabel":
					{
						ctrl.Text = "Controls";
						break;
					}
				}
			}

			// A fixed tool-window border keeps the user from resizing the form.
			frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            return form;
        }	
    }


	/// <summary>
	/// Popup variant offering five types; it omits the drop-down list and advanced control types of
	/// the top-level editor.
	/// </summary>
	class OBDELIXCommandBarPopupControlCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
		private Type[] types = null;
		/// <summary>
		/// Holds the last form this instance built; EditValue checks its visibility to detect a
		/// nested edit.
		/// </summary>
		private CollectionForm collectionForm = null;
		private Type collectionType = null;

		public OBDELIXCommandBarPopupControlCollectionEditor(Type type): base(type)
		{	
            collectionType = type;
			this.types = new Type[] {
										typeof(OBDELIXCommandBarButton),
										typeof(OBDELIXCommandBarComboBox),
										typeof(OBDELIXCommandBarEdit),
										typeof(OBDELIXCommandBarPopup),
										typeof(OBDELIXCommandBarControl)};
		}

		protected override Type[] CreateNewItemTypes()
		{
			return this.types;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			// When this editor's form is already open, for example while editing a popup's
			// controls from inside its parent's collection form, a fresh editor instance handles
			// the nested value, so the open form is not reused.
			if(collectionForm != null && collectionForm.Visible) 
			{			
				OBDELIXCommandBarPopupControlCollectionEditor editor = new OBDELIXCommandBarPopupControlCollectionEditor(collectionType);
				return editor.EditValue(context, provider, value);
			}
			return base.EditValue(context, provider, value);
		}

        protected override CollectionForm CreateCollectionForm()
        {
			collectionForm = base.CreateCollectionForm();

			Form frm = collectionForm;
			frm.Text = "OBDELIXCommandBarControl Collection Editor";

			foreach(Control ctrl in frm.Controls)
			{
				switch(ctrl.Name)
				{
					case "helpButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "cancelButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "okButton":
					{
						ctrl.Text = "Close";
						ctrl.Left += 130;
                        break;
					}
					case "membersLabel":
					{
						ctrl.Text = "Controls";
						break;
					}
				}
			}

			frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            return collectionForm;
        }	
    }


	/// <summary>
	/// Collection editor for folder pages. With no CreateNewItemTypes override, the base class
	/// decides which item types can be added.
	/// </summary>
	class OBDELIXOlFolderPageCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{		
		private CollectionForm collectionForm = null;
		private Type collectionType = null;
		public OBDELIXOlFolderPageCollectionEditor(Type type): base(type)
		{	
			collectionType = type;
		}

		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			if(collectionForm != null && collectionForm.Visible) 
			{			
				OBDELIXOlFolderPageCollectionEditor editor = new OBDELIXOlFolderPageCollectionEditor(collectionType);
				return editor.EditValue(context, provider, value);
			}
			return base.EditValue(context, provider, value);
		}

        protected override CollectionForm CreateCollectionForm()
        {
			CollectionForm form = base.CreateCollectionForm();
			collectionForm = form;

			Form frm = form;
			// Same restyling as the command bar editors, but the members label reads "Pages".
			frm.Text = "OBDELIXOlFolderPage Collection Editor";

			foreach(Control ctrl in frm.Controls)
			{
				switch(ctrl.Name)
				{
					case "helpButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "cancelButton":
					{
						ctrl.Visible = false;
						break;
					}
					case "okButton":
					{
						ctrl.Text = "Close";
						ctrl.Left += 130;
                        break;
					}
					case "membersLabel":
					{
						ctrl.Text = "Pages";
						break;
					}
				}
			}

			frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            return form;
        }	
	}

	/// <summary>
	/// Draws a thumbnail for an int image index in the property grid.
	/// </summary>
	class OBDELIXImageIndexEditor : System.Drawing.Design.UITypeEditor 
    {

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning true makes the grid call PaintValue for the value box.
            return true;
        }

        public override void PaintValue(System.Drawing.Design.PaintValueEventArgs pe)
        {

			System.Drawing.Image img = null;
			// The cast expects a boxed int; any other type throws InvalidCastException.
			int value = (int)pe.Value;

			ImageList images = null;

			if(pe.Context.Instance != null && value >= 0)
			{
				IDesignerHost service = ((System.IServiceProvider)pe.Context).GetService(typeof(IDesignerHost)) as IDesignerHost;
				if(service != null)
				{
					PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(service.RootComponent);				
					PropertyDescriptor propImages = null;

					// The image list is searched in this order: the button's own ImageList, the
					// root component's Images property, then the Images property of the root's
					// Parent.
					if(pe.Context.Instance is OBDELIXCommandBarButton && 
						(pe.Context.Instance as OBDELIXCommandBarButton).ImageList != null)
					{
						images = (pe.Context.Instance as OBDELIXCommandBarButton).ImageList;
					}
					else if((propImages = properties.Find("Images", false)) != null)
					{
						images = (System.Windows.Forms.ImageList)propImages.GetValue(service.RootComponent);
					}
					else if((propImages = properties.Find("Parent", false)) != null)
					{
						object par = propImages.GetValue(service.RootComponent);
						PropertyDescriptorCollection parProperties = TypeDescriptor.GetProperties(par);
						PropertyDescriptor parImages = parProperties.Find("Images", false);
						if(parImages != null)
						{
							images = (ImageList)parImages.GetValue(par);
						}
					}

					if(images != null && images.Images.Count > 0)
					{
						// An index past the end is clamped to the last image; with three images
						// and value 7, images[2] is drawn.
						if(images.Images.Count > value)
						{
							img = images.Images[value];
						}
						else
						{
							img = images.Images[images.Images.Count - 1];
						}
					}
				}
			}


			// A negative index, or no image found, draws a black cross from corner to corner
			// inside the bounds.
			if(value < 0 || img == null)
			{
				pe.Graphics.DrawLine(System.Drawing.Pens.Black, pe.Bounds.X + 1, pe.Bounds.Y + 1, pe.Bounds.Right - 1, pe.Bounds.Bottom - 1);
				pe.Graphics.DrawLine(System.Drawing.Pens.Black, pe.Bounds.Right - 1, pe.Bounds.Y + 1, pe.Bounds.X + 1, pe.Bounds.Bottom - 1);
			}
			else
			{
				pe.Graphics.DrawImage(img, pe.Bounds);
			}
        }
    }
}
