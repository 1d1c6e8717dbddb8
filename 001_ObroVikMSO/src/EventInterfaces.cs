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
	/// QueryCancel events return a veto through the ref bool. The members carry no DispIds.
	/// </summary>
	[Guid("000D0B00-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IVisioApplicationEvents
	{
		void AppActivated(object app);
		void AppDeactivated(object app);
		void AppObjActivated(object app);
		void AppObjDeactivated(object app);
		void BeforeQuit(object app);
		void BeforeModal(object app);
		void AfterModal(object app);
		void WindowOpened(object window);
		void SelectionChanged(object window);
		void BeforeWindowClosed(object window);
		void WindowActivated(object window);
		void BeforeWindowSelDelete(object window);
		void BeforeWindowPageTurn(object window);
		void WindowTurnedToPage(object window);
		void DocumentOpened(object doc);
		void DocumentCreated(object doc);
		void DocumentSaved(object doc);
		void DocumentSavedAs(object doc);
		void DocumentChanged(object doc);
		void BeforeDocumentClose(object doc);
		void StyleAdded(object style);
		void StyleChanged(object style);
		void BeforeStyleDelete(object style);
		void MasterAdded(object master);
		void MasterChanged(object master);
		void BeforeMasterDelete(object master);
		void PageAdded(object page);
		void PageChanged(object page);
		void BeforePageDelete(object page);
		void ShapeAdded(object shape);
		void BeforeSelectionDelete(object selection);
		void ShapeChanged(object shape);
		void SelectionAdded(object selection);
		void BeforeShapeDelete(object shape);
		void TextChanged(object shape);
		void CellChanged(object cell);
		void MarkerEvent(object app, long sequenceNum, string contextString);
		void NoEventsPending(object app);
		void VisioIsIdle(object app);
		void MustFlushScopeBeginning(object app);
		void MustFlushScopeEnded(object app);
		void RunModeEntered(object doc);
		void DesignModeEntered(object doc);
		void BeforeDocumentSave(object doc);
		void BeforeDocumentSaveAs(object doc);
		void FormulaChanged(object cell);
		void ConnectionsAdded(object connects);
		void ConnectionsDeleted(object connects);
		void EnterScope(object app, long nScopeID, string bstrDescription);
		void ExitScope(object app, long nScopeID, string bstrDescription, bool bErrOrCancelled);
		void QueryCancelQuit(object app, ref bool lpboolRet);
		void QuitCanceled(object app);
		void WindowChanged(object window);
		void ViewChanged(object window);
		void QueryCancelWindowClose(object window, ref bool lpboolRet);
		void WindowCloseCanceled(object window);
		void QueryCancelDocumentClose(object doc, ref bool lpboolRet);
		void DocumentCloseCanceled(object doc);
		void QueryCancelStyleDelete(object style, ref bool lpboolRet);
		void StyleDeleteCanceled(object style);
		void QueryCancelMasterDelete(object master, ref bool lpboolRet);
		void MasterDeleteCanceled(object master);
		void QueryCancelPageDelete(object page, ref bool lpboolRet);
		void PageDeleteCanceled(object page);
		void ShapeParentChanged(object shape);
		void BeforeShapeTextEdit(object shape);
		void ShapeExitedTextEdit(object shape);
		void QueryCancelSelectionDelete(object selection, ref bool lpboolRet);
		void SelectionDeleteCanceled(object selection);
		void QueryCancelUngroup(object selection, ref bool lpboolRet);
		void UngroupCanceled(object selection);
		void QueryCancelConvertToGroup(object selection, ref bool lpboolRet);
		void ConvertToGroupCanceled(object selection);
		void QueryCancelSuspend(object app, ref bool lpboolRet);
		void SuspendCanceled(object app);
		void BeforeSuspend(object app);
		void AfterResume(object app);
		void OnKeystrokeMessageForAddon(object msg, ref bool lpboolRet);
	}
	#endregion IVisioApplicationEvents

	#region IMapPointApplicationEvents
	/// <summary>
	/// Map-application events. The members carry no DispIds.
	/// </summary>
	[Guid("91848759-5033-4956-8E9C-B840F11C6045")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport, ComVisible(false)]
	public interface IMapPointApplicationEvents
	{
		void New();
		void Open();
		void Quit();
		void BeforeSave(bool saveAsUI, ref bool cancel);
		void BeforeClose(ref bool cancel);
	}
	#endregion IMapPointApplicationEvents
}
