/*
 * A non-visual component describing a property page: its ProgID, tab title, item-type value, a
 * folder name that defaults to "*", and a folder-name collection. It also keeps a back-reference
 * to the OBDELIXOlFolderPageCollection that holds it. That reference is set only through the
 * internal SetCollection and is read through Collection. On the first disposing call the page
 * removes itself from that collection, so a disposed page is no longer listed there. Construction
 * creates the folder-name collection with the page as its owner.
 */
namespace ObroVik.MSO
{
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;
    using System.Runtime.InteropServices;

	#region ObroVik.MSO.OBDELIXOlFolderPage
	[ToolboxItem(false)]
    [ComVisible(false)]
    [DesignTimeVisible(false)]
	public sealed class OBDELIXOlFolderPage : System.ComponentModel.Component
	{
        private bool disposed = false;

		#region Constructor
		public OBDELIXOlFolderPage(System.ComponentModel.IContainer container)
		{
			InitializeComponent();
		}

		public OBDELIXOlFolderPage()
		{
			InitializeComponent();
		}
		#endregion

        #region Component Designer generated code

        #region Dispose
        /// <summary>
        /// The disposed flag limits removal from the owning collection to one time, while
        /// base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.disposed = true;
                    if (this.Collection != null)
                        this.Collection.Remove(this);
                }	
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// FolderNames has no setter, so the designer restores its contents into this instance
        /// through Content serialization.
        /// </summary>
        private void InitializeComponent()
        {
				this.folderNames = new OBDELIXFolderNamesCollection(this);
        }
        #endregion

        #endregion

        #region Private Members
		
        // components
		private string FStrFolderName = "*";
		private OBDELIXFolderNamesCollection folderNames = null;
		/// <summary>
		/// Empty defaults here and for pageTitle match the DefaultValue("") attributes, so an unset
		/// ProgID or title is not serialized.
		/// </summary>
		private string pageProgId = "";
		private string pageTitle = "";
        private ObroVik.MSO.OBDELIXOlFolderPageCollection FCollection = null;
        /// <summary>
        /// olMailItem matches the DefaultValue attribute on ItemTypes.
        /// </summary>
        private ObroVik.MSO.OBDELIXOlExplorerItemTypes itemTypes = ObroVik.MSO.OBDELIXOlExplorerItemTypes.olMailItem;
        #endregion

		#region Property

        [Browsable(true), DefaultValue("*")]
        [Description("A folder for which the property page will be shown.")]
		public string FolderName
		{
			get{return FStrFolderName;}
			// The value is stored as given, so assigning null makes the getter return null.
			set{FStrFolderName = value;}
		}

        [Description("Folders for which the property page will be shown.")]
        [Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public OBDELIXFolderNamesCollection FolderNames
        {
            get{return folderNames;}
        }

		[Browsable(true)]
		[DefaultValue("")]
        [Description("A ProgID of the property page.")]
		[Editor(typeof(ObroVik.MSO.OBDELIXProgIdEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObroVik.MSO.OBDELIXForCheckingPurposesConverter))]
		public string PageProgID
		{
			get{return pageProgId;}
			set{pageProgId = value;}
		}

        [Browsable(true), DefaultValue("")]
        [Description("A title of the property page tab.")]
		public string PageTitle
		{
			get{return pageTitle;}
			set{pageTitle = value;}
		}

        [DefaultValue(ObroVik.MSO.OBDELIXOlExplorerItemTypes.olMailItem), Browsable(true)]
        [Editor(typeof(OBDELIXOlExplorerItemTypesEditor), typeof(UITypeEditor)), Description("Item types for which the property page will be shown.")]
        [TypeConverter(typeof(OBDELIXOlExplorerItemTypesConvertor))]
        public ObroVik.MSO.OBDELIXOlExplorerItemTypes ItemTypes
        {
            get{return itemTypes;}
            set{itemTypes = value;}
        }
        #endregion

        #region internal members
        /// <summary>
        /// The back-reference is hidden from the property grid and stays null until SetCollection
        /// is called.
        /// </summary>
        [Browsable(false)]
        public ObroVik.MSO.OBDELIXOlFolderPageCollection Collection
        {
            get{ return FCollection;}
        }

        /// <summary>
        /// Being internal, it can be called only from this assembly, for example by the owning
        /// collection; passing null detaches the page.
        /// </summary>
        internal void SetCollection(ObroVik.MSO.OBDELIXOlFolderPageCollection collection)
        {
            FCollection = collection;
        }
        #endregion
    }
	#endregion
}
