namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	// Sink helper for events of interface: _ICommandBarButtonEvents
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _ICommandBarButtonEvents_SinkHelper:
		_ICommandBarButtonEvents
	{
		/// <summary>
		/// This is set only after Advise returns, so a click arriving in between finds null and is
		/// ignored.
		/// </summary>
		public _CommandBarButtonEvents_ClickEventHandler m_ClickDelegate;
		public int m_dwCookie;

		internal _ICommandBarButtonEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ClickDelegate = null;
		}

		// Event         : Click
		// Event handler : _CommandBarButtonEvents_ClickEventHandler
		// Parameters    : 
		//                 ICommandBarButton @CommandBarButton, 
		//                 ref Boolean @Cancel
		public void Click(ICommandBarButton commandBarButton, ref bool cancel)
		{
			
			// Cancel is passed by reference so the handler's value gets back to the event source.
			if (m_ClickDelegate != null)
				m_ClickDelegate(commandBarButton, ref cancel);
		}
	}
}
