using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObroVik.MSO
{
	/// <summary>
	/// Designer of the command bar controls. Every change to a control raises its UpdateCounter,
	/// so the add-in applies the new properties to the host's control at the next start. A popup
	/// carries its controls along when copied and removes them when it is removed.
	/// </summary>
	internal class OBDELIXCommandBarControlDesigner : ComponentDesigner
	{
		private OBDELIXCommandBarControl commandBarControl = null;
		private IComponentChangeService iComponentChangeService = null;

		public OBDELIXCommandBarControlDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			commandBarControl = component as OBDELIXCommandBarControl;

			iComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (iComponentChangeService != null)
			{
				iComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentRemoving += new ComponentEventHandler(ComponentRemoving);
			}
		}

		/// <summary>
		/// The controls of a popup; other controls have none.
		/// </summary>
		public override ICollection AssociatedComponents
		{
			get
			{
				ArrayList list = new ArrayList();
				OBDELIXCommandBarPopup popup = commandBarControl as OBDELIXCommandBarPopup;
				if (popup != null)
				{
					foreach (object control in popup.Controls)
						list.Add(control);
				}
				return list;
			}
		}

		private void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			if (commandBarControl == e.Component)
			{
				commandBarControl.UpdateCounter++;
			}
		}

		private void ComponentRemoving(object sender, ComponentEventArgs e)
		{
			if (commandBarControl == e.Component && commandBarControl is OBDELIXCommandBarPopup)
				DestroyControls(GetService(typeof(IDesignerHost)) as IDesignerHost, (commandBarControl as OBDELIXCommandBarPopup).Controls);
		}

		/// <summary>
		/// Removes the given controls from the design surface. The list is copied first, as each
		/// destroyed control takes itself out of its collection.
		/// </summary>
		internal static void DestroyControls(IDesignerHost host, IEnumerable controls)
		{
			if (host == null || controls == null)
				return;
			ArrayList list = new ArrayList();
			foreach (object control in controls)
				list.Add(control);
			foreach (IComponent control in list)
			{
				if (control.Site != null)
					host.DestroyComponent(control);
			}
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
