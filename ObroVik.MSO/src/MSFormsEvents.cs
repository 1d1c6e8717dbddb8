// The event interfaces of the forms controls that the ADXMSForms classes implement, and the forms control marker interface.
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	#region IMSFormsButtonEvents
	/// <summary>
	/// Events of the forms command button. The Guid is Consts.MSFCommandButtonEventsID.
	/// </summary>
	[Guid("7B020EC1-AF6C-11CE-9F46-00AA00574A4F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsButtonEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsButtonEvents

	#region IMSFormsCheckBoxEvents
	/// <summary>
	/// Events of the forms check box. The Guid is Consts.MSFCheckBoxEventsID.
	/// </summary>
	[Guid("8BD21D42-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsCheckBoxEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(2)]
		void Change();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsCheckBoxEvents

	#region IMSFormsComboBoxEvents
	/// <summary>
	/// Events of the forms combo box. The Guid is Consts.MSFComboBoxEventsID.
	/// </summary>
	[Guid("8BD21D32-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsComboBoxEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(2)]
		void Change();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(2002)]
		void DropButtonClick();

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsComboBoxEvents

	#region IMSFormsListBoxEvents
	/// <summary>
	/// Events of the forms list box. The Guid is Consts.MSFListBoxEventsID.
	/// </summary>
	[Guid("8BD21D22-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsListBoxEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(2)]
		void Change();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsListBoxEvents

	#region IMSFormsOptionButtonEvents
	/// <summary>
	/// Events of the forms option button. The Guid is Consts.MSFOptionButtonEventsID.
	/// </summary>
	[Guid("8BD21D52-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsOptionButtonEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(2)]
		void Change();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsOptionButtonEvents

	#region IMSFormsToggleButtonEvents
	/// <summary>
	/// Events of the forms toggle button. The Guid is Consts.MSFToggleButtonEventsID.
	/// </summary>
	[Guid("8BD21D62-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsToggleButtonEvents
	{
		[DispId(3)]
		void BeforeDragOver(object Cancel, object Data, float X, float Y, OBDELIXDragState DragState, object Effect, short Shift);

		[DispId(4)]
		void BeforeDropOrPaste(object Cancel, OBDELIXAction Action, object Data, float X, float Y, object Effect, short Shift);

		[DispId(2)]
		void Change();

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object Cancel);

		[DispId(-608)]
		void Error(short Number, object Description, long SCode, string Source, string HelpFile, long HelpContext, object CancelDisplay);

		[DispId(-602)]
		void KeyDown(object KeyCode, short Shift);

		[DispId(-603)]
		void KeyPress(object KeyAscii);

		[DispId(-604)]
		void KeyUp(object KeyCode, short Shift);

		[DispId(-605)]
		void MouseDown(short Button, short Shift, float X, float Y);

		[DispId(-606)]
		void MouseMove(short Button, short Shift, float X, float Y);

		[DispId(-607)]
		void MouseUp(short Button, short Shift, float X, float Y);
	}
	#endregion IMSFormsToggleButtonEvents

	#region IMSFormsTextBoxEvents
	/// <summary>
	/// Events of the forms text box. The Guid is Consts.MSFTextBoxEventsID.
	/// </summary>
	[Guid("8BD21D12-EC42-11CE-9E0D-00AA006002F3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsTextBoxEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(2)]
		void Change();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(2002)]
		void DropButtonClick();

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short shift);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsTextBoxEvents

	#region IMSFormsImageEvents
	/// <summary>
	/// Events of the forms image. The Guid is Consts.MSFImageEventsID.
	/// </summary>
	[Guid("4C5992A5-6926-101B-9992-00000B65C6F9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsImageEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsImageEvents

	#region IMSFormsLabelControlEvents
	/// <summary>
	/// Events of the forms label. The Guid is Consts.MSFLabelControlEventsID.
	/// </summary>
	[Guid("978C9E22-D4B0-11CE-BF2D-00AA003F40D0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsLabelControlEvents
	{
		[DispId(3)]
		void BeforeDragOver(object cancel, object data, float x, float y, OBDELIXDragState dragState, object effect, short shift);

		[DispId(4)]
		void BeforeDropOrPaste(object cancel, OBDELIXAction action, object data, float x, float y, object effect, short shift);

		[DispId(-600)]
		void Click();

		[DispId(-601)]
		void DblClick(object cancel);

		[DispId(-608)]
		void Error(short number, object description, long sCode, string source, string helpFile, long helpContext, object cancelDisplay);

		[DispId(-605)]
		void MouseDown(short button, short shift, float x, float y);

		[DispId(-606)]
		void MouseMove(short button, short shift, float x, float y);

		[DispId(-607)]
		void MouseUp(short button, short shift, float x, float y);
	}
	#endregion IMSFormsLabelControlEvents

	#region IMSFormsScrollBarEvents
	/// <summary>
	/// Events of the forms scroll bar. The Guid is Consts.MSFScrollBarEventsID.
	/// </summary>
	[Guid("7B020EC2-AF6C-11CE-9F46-00AA00574A4F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsScrollBarEvents
	{
		[DispId(3)]
		void BeforeDragOver(object Cancel, object Data, float X, float Y, OBDELIXDragState DragState, object Effect, short Shift);

		[DispId(4)]
		void BeforeDropOrPaste(object Cancel, OBDELIXAction Action, object Data, float X, float Y, object Effect, short Shift);

		[DispId(2)]
		void Change();

		[DispId(-608)]
		void Error(short Number, object Description, long SCode, string Source, string HelpFile, long HelpContext, object CancelDisplay);

		[DispId(-602)]
		void KeyDown(object keyCode, short Shift);

		[DispId(-603)]
		void KeyPress(object keyAscii);

		[DispId(-604)]
		void KeyUp(object keyCode, short Shift);

		[DispId(7)]
		void Scroll();
	}
	#endregion IMSFormsScrollBarEvents

	#region IMSFormsSpinButtonEvents
	/// <summary>
	/// Events of the forms spin button. The Guid is Consts.MSFSpinButtonEventsID.
	/// </summary>
	[Guid("79176FB2-B7F2-11CE-97EF-00AA006D2776")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMSFormsSpinButtonEvents
	{
		[DispId(3)]
		void BeforeDragOver(object Cancel, object Data, float X, float Y, OBDELIXDragState DragState, object Effect, short Shift);

		[DispId(4)]
		void BeforeDropOrPaste(object Cancel, OBDELIXAction Action, object Data, float X, float Y, object Effect, short Shift);

		[DispId(2)]
		void Change();

		[DispId(-608)]
		void Error(short Number, object Description, long SCode, string Source, string HelpFile, long HelpContext, object CancelDisplay);

		[DispId(-602)]
		void KeyDown(object KeyCode, short Shift);

		[DispId(-603)]
		void KeyPress(object KeyAscii);

		[DispId(-604)]
		void KeyUp(object KeyCode, short Shift);

		[DispId(5)]
		void SpinUp();

		[DispId(6)]
		void SpinDown();
	}
	#endregion IMSFormsSpinButtonEvents
}

namespace ObroVik.MSO.Office
{
	/// <summary>
	/// Marks a wrapper of a forms control; ADXMSFormsControl implements it, and the controls pass
	/// themselves as the sender of their errors through it.
	/// </summary>
	public interface IMSFormsControl
	{
	}
}
