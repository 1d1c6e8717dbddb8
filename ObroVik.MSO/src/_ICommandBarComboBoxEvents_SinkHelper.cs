namespace ObroVik.MSO {
	using System.Runtime.InteropServices;

	// Sink helper for events of interface: _ICommandBarComboBoxEvents
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _ICommandBarComboBoxEvents_SinkHelper:
		_ICommandBarComboBoxEvents
	{
		/// <summary>
		/// This is assigned only after Advise, so a change raised in between finds null and is
		/// skipped.
		/// </summary>
		public _CommandBarComboBoxEvents_ChangeEventHandler m_ChangeDelegate;
		public int m_dwCookie;

		internal _ICommandBarComboBoxEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ChangeDelegate = null;
		}



		// Event         : Change
		// Event handler : _CommandBarComboBoxEvents_ChangeEventHandler
		// Parameters    : 
		//                 ICommandBarComboBox @CommandBarControl
		public void Change(ICommandBarComboBox commandBarControl)
		{
			
			// The handler is called only when one is set.
			if (m_ChangeDelegate != null)
				m_ChangeDelegate(commandBarControl);
		}
	}
}
