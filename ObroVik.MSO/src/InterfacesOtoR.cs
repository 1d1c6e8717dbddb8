/*
 * Declares managed views of COM dispatch interfaces: several event sets, a picture interface and a
 * property-page interface. Managed classes can implement or call them through these declarations.
 * Every interface here is IDispatch-based, so a call reaches a member through the DispId on that
 * member, not through its position in the declaration. A type's Guid must equal the interface ID
 * used on the COM side. The declarations hold no state. Members with a by-ref bool let the
 * implementer write a value that is passed back to the caller when the call returns.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Extensibility;

namespace ObroVik.MSO
{
	#region IOutlookItemEvents
	/// <summary>
	/// ComImport with a fixed Guid binds this declaration to an existing COM interface ID.
	/// ComVisible(false) keeps it out of any type library exported from this assembly.
	/// </summary>
	[Guid("0006303A-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IOutlookItemEvents
	{
		/// <summary>
		/// Each DispId must equal the dispatch ID the caller uses. A wrong value routes the call to
		/// another member or to none.
		/// </summary>
		[DispId(0xF003)]
		void Open(ref bool cancel);

		[DispId(0xF006)]
		void CustomAction(object action, object response, ref bool cancel);

		[DispId(0xF008)]
		void CustomPropertyChange([MarshalAs(UnmanagedType.LPWStr)] string name);

		/// <summary>
		/// Item arguments arrive typed as object, so a handler must cast them or use late binding
		/// to reach their members.
		/// </summary>
		[DispId(0xF468)]
		void Forward(object forward, ref bool cancel);

		[DispId(0xF004)]
		void Close(ref bool cancel);

		[DispId(0xF009)]
		void PropertyChange([MarshalAs(UnmanagedType.LPWStr)] string name);

		[DispId(0xF001)]
		void Read();

		[DispId(0xF466)]
		void Reply(object response, ref bool cancel);

		[DispId(0xF467)]
		void ReplyAll(object response, ref bool cancel);

		[DispId(0xF005)]
		void Send(ref bool cancel);

		[DispId(0xF002)]
		void Write(ref bool cancel);

		[DispId(0xF00A)]
		void BeforeCheckNames(ref bool cancel);

		[DispId(0xF00B)]
		void AttachmentAdd(object attachment);

		[DispId(0xF00C)]
		void AttachmentRead(object attachment);

		[DispId(0xf00d)]
		void BeforeAttachmentSave(object attachment, ref bool cancel);
	}
	#endregion IOutlookItemEvents

	#region IOutlookItemEvents_10

	/// <summary>
	/// Repeats the 15 members of IOutlookItemEvents with identical DispIds, then adds BeforeDelete.
	/// It has its own Guid, so it is a distinct interface rather than an extension of the first
	/// one.
	/// </summary>
	[Guid("0006302B-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IOutlookItemEvents_10
	{
		[DispId(0xF003)]
		void Open(ref bool cancel);

		[DispId(0xF006)]
		void CustomAction(object action, object response, ref bool cancel);

		[DispId(0xF008)]
		void CustomPropertyChange([MarshalAs(UnmanagedType.LPWStr)] string name);

		[DispId(0xF468)]
		void Forward(object forward, ref bool cancel);

		[DispId(0xF004)]
		void Close(ref bool cancel);

		[DispId(0xF009)]
		void PropertyChange([MarshalAs(UnmanagedType.LPWStr)] string name);

		[DispId(0xF001)]
		void Read();

		[DispId(0xF466)]
		void Reply(object response, ref bool cancel);

		[DispId(0xF467)]
		void ReplyAll(object response, ref bool cancel);

		[DispId(0xF005)]
		void Send(ref bool cancel);

		[DispId(0xF002)]
		void Write(ref bool cancel);

		[DispId(0xF00A)]
		void BeforeCheckNames(ref bool cancel);

		[DispId(0xF00B)]
		void AttachmentAdd(object attachment);

		[DispId(0xF00C)]
		void AttachmentRead(object attachment);

		[DispId(0xf00d)]
		void BeforeAttachmentSave(object attachment, ref bool cancel);

		/// <summary>
		/// The only member with no counterpart in IOutlookItemEvents.
		/// </summary>
		[DispId(0xFA75)]
		void BeforeDelete(object item, ref bool cancel);
	}

	#endregion IOutlookItemEvents_10

	#region stdole IPictureDisp
	/// <summary>
	/// ComConversionLoss marks that some type information was lost when the interface was imported.
	/// DefaultMember names Handle, whose DispId is 0, the dispatch ID for an object's default
	/// value. Reading the default value therefore yields the handle.
	/// </summary>
	[ComConversionLoss, ComImport, DefaultMember("Handle")]
	[Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPictureDisp
	{
		/// <summary>
		/// The four source values are HIMETRIC quantities, as their ComAliasName tags state. The
		/// destination rectangle uses x, y, cx and cy. The device context handle is passed as a
		/// plain int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
		void Render(int hdc, int x, int y, int cx, int cy, [ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xSrc, [ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int ySrc, [ComAliasName("stdole.OLE_XSIZE_HIMETRIC")] int cxSrc, [ComAliasName("stdole.OLE_YSIZE_HIMETRIC")] int cySrc, IntPtr prcWBounds);
		/// <summary>
		/// OLE_HANDLE is declared here as a 32-bit int and is read-only.
		/// </summary>
		[ComAliasName("stdole.OLE_HANDLE"), DispId(0)]
		int Handle { [DispId(0)] get; }
		/// <summary>
		/// The only property with a setter.
		/// </summary>
		[DispId(2), ComAliasName("stdole.OLE_HANDLE")]
		int hPal { [DispId(2)] get; [DispId(2)] set; }
		[DispId(3)]
		short Type { [DispId(3)] get; }
		/// <summary>
		/// HIMETRIC units are hundredths of a millimetre. For example, a Width of 2540 is one inch,
		/// which is 96 pixels at 96 DPI.
		/// </summary>
		[ComAliasName("stdole.OLE_XSIZE_HIMETRIC"), DispId(4)]
		int Width { [DispId(4)] get; }
		[DispId(5), ComAliasName("stdole.OLE_YSIZE_HIMETRIC")]
		int Height { [DispId(5)] get; }
	}
	#endregion stdole IPictureDisp

	#region IPowerPointApplicationEvents
	/// <summary>
	/// Every member returns Int32. DispIds run without gaps from 0x7d1 to 0x7e6, one for each of
	/// the 22 members.
	/// </summary>
	[Guid("914934C2-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IPowerPointApplicationEvents
	{
		[DispId(0x7d1)]
		Int32 WindowSelectionChange(object selection);

		/// <summary>
		/// Only cancel is by-ref, so it is the one value a handler can send back.
		/// </summary>
		[DispId(0x7d2)]
		Int32 WindowBeforeRightClick(object selection, ref bool cancel);

		[DispId(0x7d3)]
		Int32 WindowBeforeDoubleClick(object selection, ref bool cancel);

		[DispId(0x7d4)]
		Int32 PresentationClose(object presentation);

		[DispId(0x7d5)]
		Int32 PresentationSave(object presentation);

		[DispId(0x7d6)]
		Int32 PresentationOpen(object presentation);

		[DispId(0x7d7)]
		Int32 NewPresentation(object presentation);

		[DispId(0x7d8)]
		Int32 PresentationNewSlide(object slide);

		/// <summary>
		/// Dispatch passes arguments by position, so the presentation and window parameters must
		/// stay in this order.
		/// </summary>
		[DispId(0x7d9)]
		Int32 WindowActivate(object presentation, object documentWindow);

		[DispId(0x7da)]
		Int32 WindowDeactivate(object presentation, object documentWindow);

		[DispId(0x7db)]
		Int32 SlideShowBegin(object slideShowWindow);

		[DispId(0x7dc)]
		Int32 SlideShowNextBuild(object slideShowWindow);

		[DispId(0x7dd)]
		Int32 SlideShowNextSlide(object slideShowWindow);

		[DispId(0x7de)]
		Int32 SlideShowEnd(object presentation);

		[DispId(0x7df)]
		Int32 PresentationPrint(object presentation);

		[DispId(0x7e0)]
		Int32 SlideSelectionChanged(object slideRange);

		[DispId(0x7e1)]
		Int32 ColorSchemeChanged(object slideRange);

		[DispId(0x7e2)]
		Int32 PresentationBeforeSave(object presentation, ref bool cancel);

		[DispId(0x7e3)]
		Int32 SlideShowNextClick(object slideShowWindow, object effect);

		[DispId(0x7e4)]
		Int32 AfterNewPresentation(object presentation);

		[DispId(0x7e5)]
		Int32 AfterPresentationOpen(object presentation);

		[DispId(0x7e6)]
		Int32 PresentationSync(object presentation, object syncEventType);
	}
	#endregion IPowerPointApplicationEvents

	#region IProjectApplicationEvents
	/// <summary>
	/// DispIds are declared out of numeric order (1, 6–14, then 2, 4, 3, 5). This is harmless
	/// because calls are routed by id, not by declaration order.
	/// </summary>
	[Guid("7B7597D0-0C9F-11D0-8C43-00A0C904DCD4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IProjectApplicationEvents
	{
		[DispId(1)]
		void NewProject(object project);

		[DispId(6)]
		void ProjectBeforeTaskDelete(object task, ref bool cancel);

		[DispId(7)]
		void ProjectBeforeResourceDelete(object resource, ref bool cancel);

		[DispId(8)]
		void ProjectBeforeAssignmentDelete(object assignment, ref bool cancel);

		/// <summary>
		/// pjField is passed as an OBDELIXField enum value; newVal carries the proposed value before
		/// the change is applied.
		/// </summary>
		[DispId(9)]
		void ProjectBeforeTaskChange(object task, OBDELIXField pjField, object newVal, ref bool cancel);

		[DispId(10)]
		void ProjectBeforeResourceChange(object resource, OBDELIXField pjField, object newVal, ref bool cancel);

		[DispId(11)]
		void ProjectBeforeAssignmentChange(object assignment, OBDELIXAssignmentField pjAssignmentField, object newVal, ref bool cancel);

		[DispId(12)]
		void ProjectBeforeTaskNew(object project, ref bool cancel);

		[DispId(13)]
		void ProjectBeforeResourceNew(object project, ref bool cancel);

		[DispId(14)]
		void ProjectBeforeAssignmentNew(object project, ref bool cancel);

		[DispId(2)]
		void ProjectBeforeClose(object project, ref bool cancel);

		[DispId(4)]
		void ProjectBeforePrint(object project, ref bool cancel);

		/// <summary>
		/// saveAsUi is passed by value, so changing it in a handler has no effect on the caller.
		/// </summary>
		[DispId(3)]
		void ProjectBeforeSave(object project, bool saveAsUi, ref bool cancel);

		[DispId(5)]
		void ProjectCalculate(object project);
	}
	#endregion IProjectApplicationEvents

	#region IProjectApplicationEvents2
	/// <summary>
	/// Reuses DispIds 1–14 with the same parameter types as IProjectApplicationEvents and adds
	/// further members. Because of its separate Guid, it is not the same interface as the first
	/// set.
	/// </summary>
	[Guid("5066D7C4-1ED7-48C4-ACE7-299E109D368C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IProjectApplicationEvents2
	{
		[DispId(1)]
		void NewProject(object project);

		[DispId(6)]
		void ProjectBeforeTaskDelete(object task, ref bool cancel);

		[DispId(7)]
		void ProjectBeforeResourceDelete(object resource, ref bool cancel);

		[DispId(8)]
		void ProjectBeforeAssignmentDelete(object assignment, ref bool cancel);

		[DispId(9)]
		void ProjectBeforeTaskChange(object task, OBDELIXField field, object newVal, ref bool cancel);

		[DispId(10)]
		void ProjectBeforeResourceChange(object resource, OBDELIXField field, object newVal, ref bool cancel);

		[DispId(11)]
		void ProjectBeforeAssignmentChange(object assignment, OBDELIXAssignmentField assignmentField, object newVal, ref bool cancel);

		[DispId(12)]
		void ProjectBeforeTaskNew(object project, ref bool cancel);

		[DispId(13)]
		void ProjectBeforeResourceNew(object project, ref bool cancel);

		[DispId(14)]
		void ProjectBeforeAssignmentNew(object project, ref bool cancel);

		[DispId(2)]
		void ProjectBeforeClose(object project, ref bool cancel);

		[DispId(4)]
		void ProjectBeforePrint(object project, ref bool cancel);

		[DispId(3)]
		void ProjectBeforeSave(object project, bool saveAsUi, ref bool cancel);

		[DispId(5)]
		void ProjectCalculate(object project);

		/// <summary>
		/// The ids from here mix decimal and hex but form one unbroken run. 15 is followed by
		/// 0x10–0x13, then 20 (0x14), 0x15–0x1d, 30 (0x1e) and finally 0x1f, which is 31.
		/// </summary>
		[DispId(15)]
		void WindowGoalAreaChange(object window, int goalArea);

		[DispId(0x10)]
		void WindowSelectionChange(object window, object selection, object selType);

		[DispId(0x11)]
		void WindowBeforeViewChange(object window, object prevView, object newView, bool projectHasViewWindow, object info);

		[DispId(0x12)]
		void WindowViewChange(object window, object prevView, object newView, bool success);

		[DispId(0x13)]
		void WindowActivate(object activatedWindow);

		[DispId(20)]
		void WindowDeactivate(object deactivatedWindow);

		[DispId(0x15)]
		void WindowSidepaneDisplayChange(object window, bool close);

		[DispId(0x16)]
		void WindowSidepaneTaskChange(object window, int id, bool isGoalArea);

		[DispId(0x17)]
		void WorkpaneDisplayChange(bool displayState);

		/// <summary>
		/// targetPage is by-ref, so a handler may replace the string and the caller receives the
		/// new value.
		/// </summary>
		[DispId(0x18)]
		void LoadWebPage(object window, [MarshalAs(UnmanagedType.LPWStr)] ref string targetPage);

		[DispId(0x19)]
		void ProjectAfterSave();

		[DispId(0x1a)]
		void ProjectTaskNew(object project, int id);

		[DispId(0x1b)]
		void ProjectResourceNew(object project, int id);

		[DispId(0x1c)]
		void ProjectAssignmentNew(object project, int id);

		/// <summary>
		/// All baseline options are passed by value, and no parameter is by-ref, so nothing is
		/// written back through this call.
		/// </summary>
		[DispId(0x1d)]
		void ProjectBeforeSaveBaseline(object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineFrom interimCopy, OBDELIXSaveBaselineTo interimInto, bool allTasks, bool rollupToSummaryTasks, bool rollupFromSubtasks, object info);

		[DispId(30)]
		void ProjectBeforeClearBaseline(object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineTo interimFrom, bool allTasks, object info);

		/// <summary>
		/// Each of these ids shares its low bits with an earlier member; for example, 0x40000002
		/// pairs with ProjectBeforeClose at 2. Each takes an info object where the earlier member
		/// takes a by-ref cancel flag.
		/// </summary>
		[DispId(0x40000002)]
		void ProjectBeforeClose2(object project, object info);

		[DispId(0x40000004)]
		void ProjectBeforePrint2(object project, object info);

		[DispId(0x40000003)]
		void ProjectBeforeSave2(object project, bool saveAsUi, object info);

		[DispId(0x40000006)]
		void ProjectBeforeTaskDelete2(object task, object info);

		[DispId(0x40000007)]
		void ProjectBeforeResourceDelete2(object resource, object info);

		[DispId(0x40000008)]
		void ProjectBeforeAssignmentDelete2(object assigment, object info);

		/// <summary>
		/// MarshalAs Struct marshals newVal as a VARIANT, so it can carry any VARIANT-compatible
		/// value rather than one fixed type.
		/// </summary>
		[DispId(0x40000009)]
		void ProjectBeforeTaskChange2(object task, OBDELIXField field, [MarshalAs(UnmanagedType.Struct)] object newVal, object info);

		[DispId(0x4000000A)]
		void ProjectBeforeResourceChange2(object resource, OBDELIXField field, [MarshalAs(UnmanagedType.Struct)] object newVal, object info);

		[DispId(0x4000000b)]
		void ProjectBeforeAssignmentChange2(object assigment, OBDELIXAssignmentField field, [MarshalAs(UnmanagedType.Struct)] object newVal, object info);

		[DispId(0x4000000c)]
		void ProjectBeforeTaskNew2(object project, object info);

		[DispId(0x4000000d)]
		void ProjectBeforeResourceNew2(object project, object info);

		[DispId(0x4000000E)]
		void ProjectBeforeAssignmentNew2(object project, object info);

		/// <summary>
		/// At 0x1f, this closes the run of ids that began at 15.
		/// </summary>
		[DispId(0x1f)]
		void ApplicationBeforeClose(object info);
	}
	#endregion IProjectApplicationEvents2

	#region IPropertyPage
	/// <summary>
	/// None of these members carries a DispId attribute, unlike the event interfaces in this file.
	/// </summary>
	[Guid("0006307E-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IPropertyPage
	{
		/// <summary>
		/// Returns two results through its by-ref parameters: a help file string and a help context
		/// number.
		/// </summary>
		void GetPageInfo([MarshalAs(UnmanagedType.LPWStr)] ref string helpFile, ref int helpContext);

		/// <summary>
		/// Read-only: the interface gives callers no way to set or clear it.
		/// </summary>
		bool Dirty
		{
			get;
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so any result of applying has to be observed
		/// through other members such as Dirty.
		/// </summary>
		void Apply();
	}
	#endregion IPropertyPage

	#region IPublisherApplicationEvents
	/// <summary>
	/// DispIds skip 3, 14 and 15. No placeholder members are needed for the gaps, since each call
	/// is matched by id.
	/// </summary>
	[Guid("00021240-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IPublisherApplicationEvents
	{
		[DispId(1)]
		void WindowActivate(object window);

		[DispId(2)]
		void WindowDeactivate(object window);

		[DispId(4)]
		void WindowPageChange(object view);

		[DispId(5)]
		void Quit();

		[DispId(6)]
		void NewDocument(object document);

		[DispId(7)]
		void DocumentOpen(object document);

		[DispId(8)]
		void DocumentBeforeClose(object document, ref bool cancel);

		[DispId(9)]
		void MailMergeAfterMerge(object document);

		[DispId(10)]
		void MailMergeAfterRecordMerge(object document);

		/// <summary>
		/// The record bounds are declared as C# long, a 64-bit integer, and are passed by value.
		/// </summary>
		[DispId(11)]
		void MailMergeBeforeMerge(object document, long startRecord, long endRecord, ref bool cancel);

		[DispId(12)]
		void MailMergeBeforeRecordMerge(object document, ref bool cancel);

		[DispId(13)]
		void MailMergeDataSourceLoad(object document);

		[DispId(0x10)]
		void MailMergeWizardSendToCustom(object document);

		[DispId(0x11)]
		void MailMergeWizardStateChange(object document, int fromState);

		/// <summary>
		/// handled is by-ref, so the value a handler writes is returned to the caller.
		/// </summary>
		[DispId(0x12)]
		void MailMergeDataSourceValidate(object document, ref bool handled);
	}
	#endregion IPublisherApplicationEvents

	#region IRemindersEvents
	/// <summary>
	/// DispIds run from 0xFA93 to 0xFA98, one for each of the six members.
	/// </summary>
	[Guid("000630B2-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IRemindersEvents
	{
		[DispId(0xFA93)]
		void BeforeReminderShow(ref bool cancel);

		[DispId(0xFA94)]
		void ReminderAdd(object reminderObj);

		[DispId(0xFA95)]
		void ReminderChange(object reminderObj);

		[DispId(0xFA96)]
		void ReminderFire(object reminderObj);

		/// <summary>
		/// The only reminder member that receives no reminder object; the add, change, fire and
		/// snooze members each get one as their argument.
		/// </summary>
		[DispId(0xFA97)]
		void ReminderRemove();

		[DispId(0xFA98)]
		void Snooze(object reminderObj);
	}
	#endregion IRemindersEvents
}
