using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bars. Every change to a bar raises its UpdateCounter, so the add-in
	/// applies the new properties to the host's bar at the next start. The bar's controls are
	/// components of their own that the component tray does not show, so the bar carries them
	/// along when copied and removes them when it is removed.
	/// </summary>
	internal class OBDELIXCommandBarDesigner : ComponentDesigner
	{
		private OBDELIXCommandBar commandBar = null;
		private IComponentChangeService iComponentChangeService = null;

		public OBDELIXCommandBarDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			commandBar = component as OBDELIXCommandBar;

			iComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (iComponentChangeService != null)
			{
				iComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentRemoving);
			}
		}

		public override ICollection AssociatedComponents
		{
			get
			{
				ArrayList list = new ArrayList();
				if (commandBar != null && commandBar.Controls != null)
				{
					foreach (object control in commandBar.Controls)
						list.Add(control);
				}
				return list;
			}
		}

		private void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			if (commandBar != null && commandBar == e.Component)
				commandBar.UpdateCounter++;
		}

		private void ComponentRemoving(object sender, ComponentEventArgs e)
		{
			if (commandBar != null && commandBar == e.Component)
				OBDELIXCommandBarControlDesigner.DestroyControls(GetService(typeof(IDesignerHost)) as IDesignerHost, commandBar.Controls);
		}

		protected override void Dispose(bool disposing)
		{
			if (null != iComponentChangeService)
			{
				iComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentRemoving -= new ComponentEventHandler(ComponentRemoving);
			}
			base.Dispose(disposing);
		}
	}
}
