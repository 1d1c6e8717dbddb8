/*
 * A command bar component, shown in the designer, that extends OBDELIXCommandBar with properties
 * saying where the bar appears: an item-type value, one folder name that defaults to "*", and a
 * collection of folder names. Both constructors run InitializeComponent, which creates the
 * folder-name collection with this bar as its owner. The container constructor first adds the bar
 * to the designer container. Dispose clears that collection on the first disposing call, using a
 * flag, and always calls the base afterwards. SupportedApps is hidden from the property grid, and
 * its setter discards whatever is assigned.
 */
namespace ObroVik.MSO
{
	using System.Drawing;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;

	#region OBDELIXOlExplorerCommandBar
	[DesignerAttribute(typeof(OBDELIXCommandBarDesigner))]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ToolboxBitmapAttribute(typeof(OBDELIXCommandBar), "OlExplorerCommandBar.bmp")]
	[ComVisible(false)]
	public class OBDELIXOlExplorerCommandBar : ObroVik.MSO.OBDELIXCommandBar
	{
        private bool disposed = false;
        private System.ComponentModel.Container components = null;
        #region Component Designer generated code

        #region Constructor
        /// <summary>
        /// The container overload adds the bar before initialization so the container disposes it
        /// along with itself; a null container throws before InitializeComponent runs.
        /// </summary>
        public OBDELIXOlExplorerCommandBar(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			
			InitializeComponent();
		}

		public OBDELIXOlExplorerCommandBar()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The collection gets this bar as owner; FolderNames has no setter, so Content
        /// serialization fills this same instance rather than replacing it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
			    this.folderNames = new OBDELIXFolderNamesCollection(this);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The flag is set only on a disposing call, so a second Dispose(true) skips clearing
            // the folders, while base.Dispose still runs every time.
            if (!this.disposed)
            {
                if (disposing)
                {
                  this.disposed = true; 
                  if (this.folderNames != null)
                    this.folderNames.Clear();
                }	
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region Private Members
        private OBDELIXOlExplorerItemTypes itemTypes = OBDELIXOlExplorerItemTypes.olMailItem;
		// components
		private OBDELIXFolderNamesCollection folderNames = null;
        /// <summary>
        /// "*" matches the DefaultValue attribute on FolderName, so an unchanged value is left out
        /// of designer serialization.
        /// </summary>
        private string FStrFolderName = "*";
		#endregion

        #region Properties

        [Browsable(false)]
        public override OBDELIXOfficeHostApp SupportedApps
        {
            get{return base.SupportedApps;}
            // An empty setter drops any assigned value, so the base value stays in effect.
            set{}
        }
        
        [Browsable(true), DefaultValue(true)]
        public override bool Visible
        {
            get{return base.Visible;}
            set
            {
                // The override only adds the Browsable and DefaultValue(true) attributes; storage
                // stays in the base.
                base.Visible = value;
            }
        }

		/// <summary>
		/// An OBDELIXOlExplorerItemTypes value edited with a custom converter and editor; olMailItem is
		/// both the field default and the serialized default.
		/// </summary>
		[Browsable(true),DefaultValue(OBDELIXOlExplorerItemTypes.olMailItem)]
        [TypeConverter(typeof(OBDELIXOlExplorerItemTypesConvertor))]
        [Editor(typeof(OBDELIXOlExplorerItemTypesEditor), typeof(UITypeEditor))]
        [Description("Item types for which the command bar is shown.")]
		public OBDELIXOlExplorerItemTypes ItemTypes
		{
			get{return itemTypes;}
			set{itemTypes = value;}
		}

		[Browsable(true)]
        [DefaultValue("*")]
        [Description("A folder for which the command bar is shown.")]
		public string FolderName
		{
			get{return FStrFolderName;}
			set
            {
                // A null is stored as an empty string so the getter never returns null; an empty
                // string differs from the "*" default and is serialized.
                if (value == null)
                    FStrFolderName = string.Empty;
                else
                    FStrFolderName = value;
            }
		}

        [Description("Folders for which the command bar is shown.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OBDELIXFolderNamesCollection FolderNames
        {
            get{return folderNames;}
        }

        #endregion
    }
    #endregion
}
