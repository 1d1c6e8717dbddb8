namespace ObroVik.MSO
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	#region ObroVik.MSO.OBDELIXAddinAdditionalModuleItem
	/// <summary>
	/// One entry of the add-in module's Modules collection: the ProgID of an additional module and,
	/// once Install has created it, the module itself.
	/// </summary>
	[ToolboxItem(false)]
	[ComVisible(false)]
	[DesignTimeVisible(false)]
	public sealed class OBDELIXAddinAdditionalModuleItem : System.ComponentModel.Component
	{
		private bool disposed = false;

		#region Constructor
		/// <summary>
		/// The container argument is not used, so this component is not added to it; ownership
		/// comes from the collection set through SetCollection.
		/// </summary>
		public OBDELIXAddinAdditionalModuleItem(System.ComponentModel.IContainer container)
		{
		}

		public OBDELIXAddinAdditionalModuleItem()
		{
		}
		#endregion

		#region Dispose
		/// <summary>
		/// On explicit dispose the item disposes the module it created and removes itself from its
		/// owning collection; this runs only once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					this.disposed = true;
					if (this.module != null)
					{
						this.module.Dispose();
						this.module = null;
					}
					if (this.Collection != null)
						this.Collection.Remove(this);
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Private Members
		private bool enabled = true;
		private string moduleProgId = "";
		private OBDELIXAddinAdditionalModule module = null;
		private ObroVik.MSO.OBDELIXAddinAdditionalModuleCollection FCollection = null;
		#endregion

		#region Property
		/// <summary>
		/// A disabled item is skipped by Install and UninstallControls, so its module is never
		/// created.
		/// </summary>
		[Browsable(true), DefaultValue(true)]
		[Description("Specifies whether the additional module is loaded.")]
		public bool Enabled
		{
			get{return enabled;}
			set{enabled = value;}
		}

		/// <summary>
		/// The ProgID (or the full class name) the module is created from; the empty default means
		/// no module has been picked.
		/// </summary>
		[Browsable(true)]
		[DefaultValue("")]
		[Description("A ProgID of the additional module.")]
		[Editor(typeof(ObroVik.MSO.OBDELIXProgIdEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ObroVik.MSO.OBDELIXForCheckingPurposesConverter))]
		public string ModuleProgID
		{
			get{return moduleProgId;}
			set{moduleProgId = value;}
		}

		/// <summary>
		/// The module created from ModuleProgID, or null until Install (or UninstallControls) has
		/// created it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OBDELIXAddinAdditionalModule Module
		{
			get{return module;}
		}
		#endregion

		#region internal members
		/// <summary>
		/// Owning collection, or null until SetCollection is called; Dispose uses it to detach the
		/// item.
		/// </summary>
		[Browsable(false)]
		public ObroVik.MSO.OBDELIXAddinAdditionalModuleCollection Collection
		{
			get{ return FCollection;}
		}

		internal void SetCollection(ObroVik.MSO.OBDELIXAddinAdditionalModuleCollection collection)
		{
			FCollection = collection;
		}

		/// <summary>
		/// Keeps the module created for this item. The item owns it: a module it replaces is
		/// disposed, and the item disposes the current one with itself.
		/// </summary>
		internal void SetModule(OBDELIXAddinAdditionalModule module)
		{
			if (this.module != null && this.module != module)
				this.module.Dispose();
			this.module = module;
		}
		#endregion
	}
	#endregion
}
