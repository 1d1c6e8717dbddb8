/*
 * A command bar component, shown in the designer, that extends OBDELIXCommandBar with properties
 * saying where it appears: an OBDELIXOlInspectorItemTypes value, one folder name that defaults to
 * "*", and a collection of folder names. The item-type property has its own enum, converter and
 * editor. Both constructors run InitializeComponent to create the folder-name collection with this
 * bar as owner; the container overload first registers the bar with the designer container.
 * Dispose clears the folder collection once and then calls the base. SupportedApps is hidden and
 * ignores assignments.
 */
namespace ObroVik.MSO
{
	using System.Drawing;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;

	#region ObroVik.MSO.OBDELIXOlInspectorCommandBar

	[DesignerAttribute(typeof(OBDELIXCommandBarDesigner))]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ToolboxBitmapAttribute(typeof(OBDELIXCommandBar), "OlInspectorCommandBar.bmp")]
	[ComVisible(false)]
	public class OBDELIXOlInspectorCommandBar : ObroVik.MSO.OBDELIXCommandBar
	{
        private bool disposed = false;
        private System.ComponentModel.Container components = null;
        #region Component Designer generated code

        #region Constructor
        /// <summary>
        /// Adding to the container first means the container disposes the bar when the container
        /// itself is disposed; a null container throws here.
        /// </summary>
        public OBDELIXOlInspectorCommandBar(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			
			InitializeComponent();
		}

		public OBDELIXOlInspectorCommandBar()
		{
			InitializeComponent();
		}
        #endregion

        #region Dispose
        /// <summary>
        /// Clearing happens only on the first disposing call, because the flag is set there;
        /// base.Dispose is called every time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.disposed = true;
                    // folders            
                    if (this.folderNames != null)
                        this.folderNames.Clear();
                }	
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// FolderNames exposes this instance read-only, so designer Content serialization adds
        /// items to it instead of assigning a new collection.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
			    this.folderNames = new OBDELIXFolderNamesCollection(this);
        }
        #endregion

        #region Private Member

        /// <summary>
        /// olMail matches the DefaultValue attribute on ItemTypes, so the default is not
        /// serialized.
        /// </summary>
        private OBDELIXOlInspectorItemTypes objClass = OBDELIXOlInspectorItemTypes.olMail;
        // components
		private OBDELIXFolderNamesCollection folderNames = null;
        private string folderName = "*";

        #endregion

        #region Properties

        [Browsable(false)]
        public override OBDELIXOfficeHostApp SupportedApps
        {
            get{return base.SupportedApps;}
            // Assignments are discarded and the base value is returned unchanged.
            set{}
        }

        [Browsable(true), DefaultValue(true)]
        public override bool Visible
        {
            get{return base.Visible;}
            set
            {
                base.Visible = value;
            }
        }
        
		/// <summary>
		/// Uses OBDELIXOlInspectorItemTypes, which is separate from the explorer item-type enum; olMail
		/// is the default.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(OBDELIXOlInspectorItemTypes.olMail)]
        [TypeConverter(typeof(OBDELIXOlInspectorItemTypesConvertor))]
        [Editor(typeof(OBDELIXOlInspectorItemTypesEditor), typeof(UITypeEditor))]
        [Description("Item types for which the command bar is shown.")]
		public OBDELIXOlInspectorItemTypes ItemTypes
		{
			get{return objClass;}
			set{objClass = value;}
		}

		[Browsable(true)]
        [DefaultValue("*")]
        [Description("A folder for which the command bar is shown.")]
		public string FolderName
		{
			get{return folderName;}
			set
            {
                // Null becomes an empty string, so FolderName never returns null; an empty string
                // is not the "*" default and is serialized.
                if (value == null)
                    folderName = string.Empty;
                else
                    folderName = value;
            }
		}
        
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Folders for which the command bar is shown.")]
        public OBDELIXFolderNamesCollection FolderNames
        {
            get{return folderNames;}
        }
        #endregion
	}
    #endregion
}
