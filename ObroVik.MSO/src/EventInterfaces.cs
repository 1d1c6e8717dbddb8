// The host event interfaces the add-in module's sink helpers implement: mail, word-processing, drawing and map applications.
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	#region IOutlookApplicationEvents
	/// <summary>
	/// Mail-application events of the oldest version. Setting cancel to true in ItemSend stops
	/// the send.
	/// </summary>
	[Guid("0006304E-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IOutlookApplicationEvents
	{
		[DispId(0xF002)]
		void ItemSend(object item, ref bool cancel);

		[DispId(0xF003)]
		void NewMail();

		[DispId(0xF004)]
		void Reminder(object item);

		[DispId(0xF005)]
		void OptionsPagesAdd(object pages);

		[DispId(0xF006)]
		void Startup();

		[DispId(0xF007)]
		void Quit();
	}
	#endregion IOutlookApplicationEvents

	#region IOutlookApplicationEvents_10
	/// <summary>
	/// The same six events with an int result, plus the search and logon events. The DispIds
	/// match IOutlookApplicationEvents.
	/// </summary>
	[Guid("0006300E-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IOutlookApplicationEvents_10
	{
		[DispId(0xF002)]
		int ItemSend(object item, ref bool cancel);

		[DispId(0xF003)]
		int NewMail();

		[DispId(0xF004)]
		int Reminder(object item);

		[DispId(0xF005)]
		int OptionsPagesAdd(object pages);

		[DispId(0xF006)]
		int Startup();

		[DispId(0xF007)]
		int Quit();

		[DispId(0xFA6A)]
		void AdvancedSearchComplete(object searchObject);

		[DispId(0xFA6B)]
		void AdvancedSearchStopped(object searchObject);

		[DispId(0xFA90)]
		void MAPILogonComplete();
	}
	#endregion IOutlookApplicationEvents_10

	#region IOutlookApplicationEvents_11
	/// <summary>
	/// The _10 events, all with an int result, plus NewMailEx, which passes the entry ids of the
	/// new items as one comma-separated string.
	/// </summary>
	[Guid("0006302C-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IOutlookApplicationEvents_11
	{
		[DispId(0xF002)]
		int ItemSend(object item, ref bool cancel);

		[DispId(0xF003)]
		int NewMail();

		[DispId(0xF004)]
		int Reminder(object item);

		[DispId(0xF005)]
		int OptionsPagesAdd(object pages);

		[DispId(0xF006)]
		int Startup();

		[DispId(0xF007)]
		int Quit();

		[DispId(0xFA6A)]
		int AdvancedSearchComplete(object searchObject);

		[DispId(0xFA6B)]
		int AdvancedSearchStopped(object searchObject);

		[DispId(0xFA90)]
		int MAPILogonComplete();

		[DispId(0xFAB5)]
		void NewMailEx(string entryIDCollection);
	}
	#endregion IOutlookApplicationEvents_11

	#region INameSpaceEvents
	/// <summary>
	/// Events of the mail application's NameSpace object. OptionsPagesAdd asks for pages of the
	/// properties dialog of folder.
	/// </summary>
	[Guid("0006308C-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface INameSpaceEvents
	{
		[DispId(0xF005)]
		void OptionsPagesAdd(object pages, object folder);
	}
	#endregion INameSpaceEvents

	#region IWordApplicationEvents2
	/// <summary>
	/// Word-processing application events. DispId 5 is not used.
	/// </summary>
	[Guid("000209FE-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IWordApplicationEvents2
	{
		[DispId(6)]
		void DocumentBeforeClose(object doc, ref bool cancel);

		[DispId(7)]
		void DocumentBeforePrint(object doc, ref bool cancel);

		[DispId(8)]
		void DocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel);

		[DispId(3)]
		void DocumentChange();

		[DispId(4)]
		void DocumentOpen(object doc);

		[DispId(9)]
		void NewDocument(object doc);

		[DispId(2)]
		void Quit();

		[DispId(1)]
		void Startup();

		[DispId(10)]
		void WindowActivate(object doc, object wn);

		[DispId(14)]
		void WindowBeforeDoubleClick(object sel, ref bool cancel);

		[DispId(13)]
		void WindowBeforeRightClick(object sel, ref bool cancel);

		[DispId(11)]
		void WindowDeactivate(object doc, object wn);

		[DispId(12)]
		void WindowSelectionChange(object sel);
	}
	#endregion IWordApplicationEvents2

	#region IWordApplicationEvents3
	/// <summary>
	/// The IWordApplicationEvents2 events with the same DispIds, plus the e-postage, mail merge and
	/// window size events.
	/// </summary>
	[Guid("00020A00-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IWordApplicationEvents3
	{
		[DispId(6)]
		void DocumentBeforeClose(object doc, ref bool cancel);

		[DispId(7)]
		void DocumentBeforePrint(object doc, ref bool cancel);

		[DispId(8)]
		void DocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel);

		[DispId(3)]
		void DocumentChange();

		[DispId(4)]
		void DocumentOpen(object doc);

		[DispId(9)]
		void NewDocument(object doc);

		[DispId(2)]
		void Quit();

		[DispId(1)]
		void Startup();

		[DispId(10)]
		void WindowActivate(object doc, object wn);

		[DispId(14)]
		void WindowBeforeDoubleClick(object sel, ref bool cancel);

		[DispId(13)]
		void WindowBeforeRightClick(object sel, ref bool cancel);

		[DispId(11)]
		void WindowDeactivate(object doc, object wn);

		[DispId(12)]
		void WindowSelectionChange(object sel);

		[DispId(15)]
		void EPostagePropertyDialog(object document);

		[DispId(16)]
		void EPostageInsert(object document);

		[DispId(17)]
		void MailMergeAfterMerge(object document, object documentResult);

		[DispId(18)]
		void MailMergeAfterRecordMerge(object document);

		[DispId(19)]
		void MailMergeBeforeMerge(object document, long startRecord, long endRecord, ref bool cancel);

		[DispId(20)]
		void MailMergeBeforeRecordMerge(object document, ref bool cancel);

		[DispId(21)]
		void MailMergeDataSourceLoad(object document);

		[DispId(22)]
		void MailMergeDataSourceValidate(object document, ref bool handled);

		[DispId(23)]
		void MailMergeWizardSendToCustom(object document);

		[DispId(24)]
		void MailMergeWizardStateChange(object document, ref int fromState, ref int toState, ref bool handled);

		[DispId(25)]
		void WindowSize(object document, object window);
	}
	#endregion IWordApplicationEvents3

	#region IWordApplicationEvents4
	/// <summary>
	/// The IWordApplicationEvents3 events plus the XML, document sync and EPostageInsertEx events.
	/// </summary>
	[Guid("00020A01-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IWordApplicationEvents4
	{
		[DispId(6)]
		void DocumentBeforeClose(object doc, ref bool cancel);

		[DispId(7)]
		void DocumentBeforePrint(object doc, ref bool cancel);

		[DispId(8)]
		void DocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel);

		[DispId(3)]
		void DocumentChange();

		[DispId(4)]
		void DocumentOpen(object doc);

		[DispId(9)]
		void NewDocument(object doc);

		[DispId(2)]
		void Quit();

		[DispId(1)]
		void Startup();

		[DispId(10)]
		void WindowActivate(object doc, object wn);

		[DispId(14)]
		void WindowBeforeDoubleClick(object sel, ref bool cancel);

		[DispId(13)]
		void WindowBeforeRightClick(object sel, ref bool cancel);

		[DispId(11)]
		void WindowDeactivate(object doc, object wn);

		[DispId(12)]
		void WindowSelectionChange(object sel);

		[DispId(15)]
		void EPostagePropertyDialog(object document);

		[DispId(16)]
		void EPostageInsert(object document);

		[DispId(17)]
		void MailMergeAfterMerge(object document, object documentResult);

		[DispId(18)]
		void MailMergeAfterRecordMerge(object document);

		[DispId(19)]
		void MailMergeBeforeMerge(object document, long startRecord, long endRecord, ref bool cancel);

		[DispId(20)]
		void MailMergeBeforeRecordMerge(object document, ref bool cancel);

		[DispId(21)]
		void MailMergeDataSourceLoad(object document);

		[DispId(22)]
		void MailMergeDataSourceValidate(object document, ref bool handled);

		[DispId(23)]
		void MailMergeWizardSendToCustom(object document);

		[DispId(24)]
		void MailMergeWizardStateChange(object document, ref int fromState, ref int toState, ref bool handled);

		[DispId(25)]
		void WindowSize(object document, object window);

		[DispId(26)]
		void XMLSelectionChange(object selection, object oldXMLNode, object newXMLNode, ref long reason);

		[DispId(27)]
		void XMLValidationError(object xmlNode);

		[DispId(28)]
		void DocumentSync(object document, OBDELIXSyncEventType syncEventType);

		[DispId(29)]
		void EPostageInsertEx(object document, int cpDeliveryAddrStart, int cpDeliveryAddrEnd, int cpReturnAddrStart, int cpReturnAddrEnd, int xaWidth, int yaHeight, string bstrPrinterName, string bstrPaperFeed, bool fPrint, ref bool fCancel);
	}
	#endregion IWordApplicationEvents4

	#region IVisioApplicationEvents
	/// <summary>
	/// Drawing-application events. Every member takes the object the event is about; the
	/// QueryCancel events return a veto through the ref bool.
	/// </summary>
	[Guid("000D0B00-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IVisioApplicationEvents
	{
		[DispId(4097)]
		void AppActivated(object app);

		[DispId(4098)]
		void AppDeactivated(object app);

		[DispId(4100)]
		void AppObjActivated(object app);

		[DispId(4104)]
		void AppObjDeactivated(object app);

		[DispId(4112)]
		void BeforeQuit(object app);

		[DispId(4128)]
		void BeforeModal(object app);

		[DispId(4160)]
		void AfterModal(object app);

		[DispId(32769)]
		void WindowOpened(object window);

		[DispId(701)]
		void SelectionChanged(object window);

		[DispId(16385)]
		void BeforeWindowClosed(object window);

		[DispId(4224)]
		void WindowActivated(object window);

		[DispId(702)]
		void BeforeWindowSelDelete(object window);

		[DispId(703)]
		void BeforeWindowPageTurn(object window);

		[DispId(704)]
		void WindowTurnedToPage(object window);

		[DispId(2)]
		void DocumentOpened(object doc);

		[DispId(1)]
		void DocumentCreated(object doc);

		[DispId(3)]
		void DocumentSaved(object doc);

		[DispId(4)]
		void DocumentSavedAs(object doc);

		[DispId(8194)]
		void DocumentChanged(object doc);

		[DispId(16386)]
		void BeforeDocumentClose(object doc);

		[DispId(32772)]
		void StyleAdded(object style);

		[DispId(8196)]
		void StyleChanged(object style);

		[DispId(16388)]
		void BeforeStyleDelete(object style);

		[DispId(32776)]
		void MasterAdded(object master);

		[DispId(8200)]
		void MasterChanged(object master);

		[DispId(16392)]
		void BeforeMasterDelete(object master);

		[DispId(32784)]
		void PageAdded(object page);

		[DispId(8208)]
		void PageChanged(object page);

		[DispId(16400)]
		void BeforePageDelete(object page);

		[DispId(32832)]
		void ShapeAdded(object shape);

		[DispId(901)]
		void BeforeSelectionDelete(object selection);

		[DispId(8256)]
		void ShapeChanged(object shape);

		[DispId(902)]
		void SelectionAdded(object selection);

		[DispId(16448)]
		void BeforeShapeDelete(object shape);

		[DispId(8320)]
		void TextChanged(object shape);

		[DispId(10240)]
		void CellChanged(object cell);

		[DispId(4352)]
		void MarkerEvent(object app, long sequenceNum, string contextString);

		[DispId(4608)]
		void NoEventsPending(object app);

		[DispId(5120)]
		void VisioIsIdle(object app);

		[DispId(200)]
		void MustFlushScopeBeginning(object app);

		[DispId(201)]
		void MustFlushScopeEnded(object app);

		[DispId(5)]
		void RunModeEntered(object doc);

		[DispId(6)]
		void DesignModeEntered(object doc);

		[DispId(7)]
		void BeforeDocumentSave(object doc);

		[DispId(8)]
		void BeforeDocumentSaveAs(object doc);

		[DispId(12288)]
		void FormulaChanged(object cell);

		[DispId(33024)]
		void ConnectionsAdded(object connects);

		[DispId(16640)]
		void ConnectionsDeleted(object connects);

		[DispId(202)]
		void EnterScope(object app, long nScopeID, string bstrDescription);

		[DispId(203)]
		void ExitScope(object app, long nScopeID, string bstrDescription, bool bErrOrCancelled);

		[DispId(204)]
		void QueryCancelQuit(object app, ref bool lpboolRet);

		[DispId(205)]
		void QuitCanceled(object app);

		[DispId(8193)]
		void WindowChanged(object window);

		[DispId(705)]
		void ViewChanged(object window);

		[DispId(706)]
		void QueryCancelWindowClose(object window, ref bool lpboolRet);

		[DispId(707)]
		void WindowCloseCanceled(object window);

		[DispId(9)]
		void QueryCancelDocumentClose(object doc, ref bool lpboolRet);

		[DispId(10)]
		void DocumentCloseCanceled(object doc);

		[DispId(300)]
		void QueryCancelStyleDelete(object style, ref bool lpboolRet);

		[DispId(301)]
		void StyleDeleteCanceled(object style);

		[DispId(400)]
		void QueryCancelMasterDelete(object master, ref bool lpboolRet);

		[DispId(401)]
		void MasterDeleteCanceled(object master);

		[DispId(500)]
		void QueryCancelPageDelete(object page, ref bool lpboolRet);

		[DispId(501)]
		void PageDeleteCanceled(object page);

		[DispId(802)]
		void ShapeParentChanged(object shape);

		[DispId(803)]
		void BeforeShapeTextEdit(object shape);

		[DispId(804)]
		void ShapeExitedTextEdit(object shape);

		[DispId(903)]
		void QueryCancelSelectionDelete(object selection, ref bool lpboolRet);

		[DispId(904)]
		void SelectionDeleteCanceled(object selection);

		[DispId(905)]
		void QueryCancelUngroup(object selection, ref bool lpboolRet);

		[DispId(906)]
		void UngroupCanceled(object selection);

		[DispId(907)]
		void QueryCancelConvertToGroup(object selection, ref bool lpboolRet);

		[DispId(908)]
		void ConvertToGroupCanceled(object selection);

		[DispId(206)]
		void QueryCancelSuspend(object app, ref bool lpboolRet);

		[DispId(207)]
		void SuspendCanceled(object app);

		[DispId(208)]
		void BeforeSuspend(object app);

		[DispId(209)]
		void AfterResume(object app);

		[DispId(708)]
		void OnKeystrokeMessageForAddon(object msg, ref bool lpboolRet);
	}
	#endregion IVisioApplicationEvents

	#region IMapPointApplicationEvents
	/// <summary>
	/// Map-application events.
	/// </summary>
	[Guid("91848759-5033-4956-8E9C-B840F11C6045")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMapPointApplicationEvents
	{
		[DispId(100930817)]
		void New();

		[DispId(100930818)]
		void Open();

		[DispId(100930819)]
		void Quit();

		[DispId(100930820)]
		void BeforeSave(bool saveAsUI, ref bool cancel);

		[DispId(100930821)]
		void BeforeClose(ref bool cancel);
	}
	#endregion IMapPointApplicationEvents
}
