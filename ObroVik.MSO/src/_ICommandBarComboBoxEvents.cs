#pragma warning disable 1591

namespace ObroVik.MSO
{
	/// <summary>
	/// Microsoft Office Control Events
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("000C0354-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.ComImport]
	public interface _ICommandBarComboBoxEvents
	{
		///<summary>
		///Occurs when a command bar combo box control in a drop-down list is changed or when the text of a command bar edit box control is changed. For drop-down list controls, this event occurs when the user selects an item that is different from the current item. For edit box controls, this event occurs either when the focus leaves the control and the text has changed from its original value or when the user presses ENTER. 
		///</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[System.Runtime.InteropServices.DispId(1)]
		void Change([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICommandBarComboBox Ctrl);
	}
}
#pragma warning restore 1591
