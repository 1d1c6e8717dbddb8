#pragma warning disable 1591

namespace ObroVik.MSO
{
	/// <summary>
	/// Wires the events of the command bar combo box control. Implemented by the encapsulating class.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ICommandBarComboBoxEvents), typeof(_ICommandBarComboBoxEvents_EventProvider))]
	public interface _ICommandBarComboBoxEvents_Event
	{
		///<summary>
		///Occurs when a command bar combo box control in a drop-down list is changed or when the text of a command bar edit box control is changed. For drop-down list controls, this event occurs when the user selects an item that is different from the current item. For edit box controls, this event occurs either when the focus leaves the control and the text has changed from its original value or when the user presses ENTER. 
		///</summary>
		event _CommandBarComboBoxEvents_ChangeEventHandler Change;
	}
}
#pragma warning restore 1591
