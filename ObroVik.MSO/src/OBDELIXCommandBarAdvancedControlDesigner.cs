/*
 * Designs an OBDELIXCommandBarAdvancedControl. It refuses placement unless the design root is an
 * OBDELIXAddinModule or an OBDELIXAddinAdditionalModule, and it increments the control's
 * UpdateCounter whenever the change service reports a change to that control.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace ObroVik.MSO
{
	/// <summary>
	/// AdvancedBuiltIn Control Designer
	/// </summary>
	internal class OBDELIXCommandBarAdvancedControlDesigner : ComponentDesigner
	{
		private OBDELIXCommandBarAdvancedControl commandBarControl = null;
		private IComponentChangeService iComponentChangeService = null;

		public OBDELIXCommandBarAdvancedControlDesigner()
		{
		}


		// Initialize the designer
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			IDesignerHost idh = GetService(typeof(IDesignerHost)) as IDesignerHost;
			commandBarControl = component as OBDELIXCommandBarAdvancedControl;

			// Throwing here stops Initialize, so the control cannot be placed on any other kind of
			// root component.
			if (!((idh.RootComponent is OBDELIXAddinModule) || (idh.RootComponent is OBDELIXAddinAdditionalModule)))
				throw new Exception("It isn't possible to place the OBDELIXCommandBarAdvancedControl component here!");


			iComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (iComponentChangeService != null)
			{
				iComponentChangeService.ComponentChanged += new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentRemoved += new ComponentEventHandler(ComponentRemoved);
			}
		}

		public void ComponentRemoved(object sender, ComponentEventArgs e)
		{

		}


		public void ComponentPropertyChanged(object sender, ComponentChangedEventArgs e)
		{
			// The change service raises events for every component, so only changes to this
			// designer's own control raise its counter.
			if (commandBarControl == e.Component)
			{
				commandBarControl.UpdateCounter++;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Unlike the module designer, this one detaches whether or not disposing is true.
			if (null != iComponentChangeService)
			{
				iComponentChangeService.ComponentChanged -= new ComponentChangedEventHandler(ComponentPropertyChanged);
				iComponentChangeService.ComponentRemoved -= new ComponentEventHandler(ComponentRemoved);
			}
			base.Dispose(disposing);
		}
	}
}
