using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObroVik.MSO
{
	/// <summary>
	/// Base of the modules an add-in module loads through its Modules collection. Install creates
	/// the module from the item's ProgID, calls SetMainModule and InitializeComponents, and then
	/// takes the command bars and controls of the module's container into its own.
	/// </summary>
	[ToolboxItem(false)]
	[Designer(typeof(AddinContainerDesigner), typeof(IRootDesigner))]
	public class OBDELIXAddinAdditionalModule : System.ComponentModel.Component
	{
		private OBDELIXAddinModule mainModule = null;
		private System.ComponentModel.IContainer components = null;
		private bool disposed = false;

		/// <summary>
		/// The container made by the base GetContainer is disposed once, on the first explicit
		/// dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !disposed)
			{
				disposed = true;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The add-in module that loaded this module; errors of the module and of its controls are
		/// reported through it. Null until SetMainModule.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OBDELIXAddinModule MainModule
		{
			get
			{
				return mainModule;
			}
		}

		/// <summary>
		/// Returns the container that holds the module's components. The designer-generated
		/// module overrides it with its own container; the base keeps an empty one of its own.
		/// </summary>
		public virtual System.ComponentModel.IContainer GetContainer()
		{
			if (components == null)
				components = new System.ComponentModel.Container();
			return components;
		}

		/// <summary>
		/// Runs after SetMainModule. The MSForms controls in the module's container get this
		/// module as their Owner.
		/// </summary>
		internal virtual void InitializeComponents()
		{
			System.ComponentModel.IContainer container = GetContainer();
			if (container != null)
			{
				foreach (IComponent com in container.Components)
				{
					if (com is ADXMSFormsControl)
						(com as ADXMSFormsControl).SetOwner(this);
				}
			}
		}

		internal virtual void SetMainModule(OBDELIXAddinModule module)
		{
			mainModule = module;
		}
	}
}
