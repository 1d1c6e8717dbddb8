using System;
using System.Runtime.InteropServices;

// Events args

namespace ObroVik.MSO
{
	#region common

	/// <summary>
	/// Add-in Express Error Event Arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXErrorEventArgs : System.EventArgs
	{
		private bool handled;
		private Exception error;

		/// <summary>
		/// Handled starts false, so an error is treated as not dealt with unless a handler sets it.
		/// </summary>
		internal OBDELIXErrorEventArgs(Exception e)
		{
			handled = false;
			error = e;
		}

		/// <summary>
		/// Indicates whether the event is handled. TRUE if the event has been handled by your code, otherwise FALSE. Default value FALSE.
		/// </summary>
		/// <remarks>Indicates whether the event is handled. TRUE if the event has been handled by your code, otherwise FALSE. Default value FALSE.</remarks>
		public bool Handled
		{
			get { return handled; }
			set { handled = value; }
		}

		/// <summary>
		/// Exception object with add-in error
		/// </summary>
		/// <remarks>Exception object with add-in error</remarks>
		public Exception OBDELIXError
		{
			get { return error; }
		}
	}

	/// <summary>
	/// Add-in Express Document status flag
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXDirtyEventArgs : System.EventArgs
	{
		private bool dirty;
		
		/// <summary>
		/// Dirty starts true, so a document is assumed to have unsaved changes unless a handler
		/// clears the flag.
		/// </summary>
		internal OBDELIXDirtyEventArgs()
		{
			dirty = true;
		}
		
		/// <summary>
		/// Document status flag. TRUE if the document has unsaved changes, otherwise FALSE. Default value TRUE.
		/// </summary>
		/// <remarks>Document status flag. TRUE if the document has unsaved changes, otherwise FALSE. Default value TRUE.</remarks>
		public bool Dirty
		{
			get { return dirty; }
			set { dirty = value; }
		}
	}

	/// <summary>
	/// Add-in Express Cancel Event Arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXCancelEventArgs : System.EventArgs
	{
		private bool cancel;

		/// <summary>
		/// Cancel starts false, so the action goes ahead unless a handler asks to cancel it.
		/// </summary>
		internal OBDELIXCancelEventArgs()
		{               
			cancel = false;
		}
		
		/// <summary>
		/// Indicates whether the event should be canceled. TRUE if the event should be canceled, otherwise FALSE. Default value FALSE.
		/// </summary>
		/// <remarks>Indicates whether the event should be canceled. TRUE if the event should be canceled, otherwise FALSE. Default value FALSE.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Outlook

	/// <summary>
	/// Add-in Express Outlook Explorer's ExplorerEvents_10.BeforeFolderSwitch, ExplorerEvents.BeforeFolderSwitch event arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXOlExplorerBeforeFolderSwitchEventArgs : System.EventArgs
	{
		/// <summary>
		/// Cancel is the only writable member. The handler's value is read back after the event is
		/// raised, so a change made here decides whether the folder switch proceeds.
		/// </summary>
		private object explorer;
		private object newFolder;
		private bool cancel;
		
		/// <summary>
		/// The initial cancel value comes from the host event, so it may already be true when
		/// handlers run.
		/// </summary>
		internal OBDELIXOlExplorerBeforeFolderSwitchEventArgs(object explorer, object newFolder, bool cancel)
		{
			this.explorer = explorer;
			this.newFolder = newFolder;
			this.cancel = cancel;
		}
		
		/// <summary>
		/// The Outlook Explorer object representing the active Explorer window.
		/// </summary>
		/// <remarks>The Outlook Explorer object representing the active Explorer window.</remarks>
		public object Explorer
		{
			get { return explorer; }
		}
		
		/// <summary>
		/// The new MAPIFolder displayed in the Explorer window.
		/// </summary>
		/// <remarks>The new MAPIFolder displayed in the Explorer window.</remarks>
		public object NewFolder
		{
			get { return newFolder; }
		}
		
		/// <summary>
		/// Setting this parameter to TRUE cancels the current event.
		/// </summary>
		/// <remarks>Setting this parameter to TRUE cancels the current event.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { this.cancel = value; }
		}
	}	
	
	/// <summary>
	/// Add-in Express Outlook Explorer's ExplorerEvents_10.BeforeViewSwitch, ExplorerEvents.BeforeViewSwitch event arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXOlExplorerBeforeViewSwitchEventArgs : System.EventArgs
	{
		/// <summary>
		/// Only Cancel is writable; the view and the explorer are reported as the host passed them.
		/// </summary>
		private object explorer;
		private object newView;
		private bool cancel;
		
		internal OBDELIXOlExplorerBeforeViewSwitchEventArgs(object explorer, object newView, bool cancel)
		{
			this.explorer = explorer;
			this.newView = newView;
			this.cancel = cancel;
		}
		
		/// <summary>
		/// The Outlook Explorer object representing the active Explorer window.
		/// </summary>
		/// <remarks>The Outlook Explorer object representing the active Explorer window.</remarks>
		public object Explorer
		{
			get { return explorer; }
		}
		
		/// <summary>
		/// The new view. This can be an OlExplorerView constant or a string identifying a custom view.
		/// </summary>
		/// <remarks>The new view. This can be an OlExplorerView constant or a string identifying a custom view.</remarks>
		public object NewView
		{
			get { return newView; }
		}
		
		/// <summary>
		/// Setting this parameter to TRUE cancels the current event.
		/// </summary>
		/// <remarks>Setting this parameter to TRUE cancels the current event.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { this.cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Outlook Explorer's ExplorerEvents_10.BeforeItemPaste, ExplorerEvents.BeforeItemPaste event arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXOlExplorerBeforeItemPasteEventArgs : System.EventArgs
	{
		/// <summary>
		/// The clipboard content and the target folder are read-only; setting Cancel is the only
		/// way a handler can affect the paste.
		/// </summary>
		private object clipboardContent;
		private object folder;
		private bool cancel;
		
		internal OBDELIXOlExplorerBeforeItemPasteEventArgs(object clipboardContent, object folder, bool cancel)
		{
			this.clipboardContent = clipboardContent;
			this.folder = folder;
			this.cancel = cancel;
		}
		
		/// <summary>
		/// Clipboard contents.  Will be an object or Outlook objects collection.
		/// </summary>
		/// <remarks>Clipboard contents.  Will be an object or Outlook objects collection.</remarks>
		public object ClipboardContent
		{
			get { return clipboardContent; }
		}
		
		/// <summary>
		/// The target folder
		/// </summary>
		/// <remarks>The target folder</remarks>
		public object Folder
		{
			get { return folder; }
		}
		
		/// <summary>
		/// Setting this parameter to TRUE cancels the current event.
		/// </summary>
		/// <remarks>Setting this parameter to TRUE cancels the current event.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { this.cancel = value; }
		}
	}
	
	/// <summary>
	/// Add-in Express Outlook's InspectorEvents_10.ItemSend, InspectorEvents.ItemSend event arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXOlItemSendEventArgs : System.EventArgs
	{
		/// <summary>
		/// The item is handed on as the host passed it; only Cancel can be changed by a handler.
		/// </summary>
		private object item;
		private bool cancel;
		
		internal OBDELIXOlItemSendEventArgs(object item, bool cancel)
		{
			this.item = item;
			this.cancel = cancel;
		}
		
		/// <summary>
		/// An Outlook MailItem or AppointmentItem that indicates the e-mail message or appointment.
		/// </summary>
		/// <remarks>An Outlook MailItem or AppointmentItem that indicates the e-mail message or appointment.</remarks>
		public object Item
		{
			get { return item; }
		}
		
		/// <summary>
		/// Setting this parameter to TRUE cancels the current event.
		/// </summary>
		/// <remarks>Setting this parameter to TRUE cancels the current event.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { this.cancel = value; }
		}
	}

	#endregion

	#region Word

	/// <summary>
	/// Add-in Express Microsoft Word's ApplicationEvents2.DocumentBeforeClose event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXHostBeforeActionEventArgs : System.EventArgs
	{
		/// <summary>
		/// The host object is shared between the host and every handler; only the Cancel flag is
		/// meant to flow back.
		/// </summary>
		private object hostObject;
		private bool cancel;

		internal OBDELIXHostBeforeActionEventArgs(object hostObject, bool cancel)
		{
			this.hostObject = hostObject;
			this.cancel = cancel;
		}

		/// <summary>
		/// The Word Document about to be closed.
		/// </summary>
		/// <remarks>The Word Document about to be closed.</remarks>
		public object HostObject
		{
			get { return hostObject; }
		}

		/// <summary>
		/// TRUE to cancel the Document close and leave the Document open. FALSE to continue closing the Document.
		/// </summary>
		/// <remarks>TRUE to cancel the Document close and leave the Document open. FALSE to continue closing the Document.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Word's ApplicationEvents3.DocumentBeforeSave event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXHostBeforeSaveEventArgs : System.EventArgs
	{
		private object hostObject;
		private bool saveAsUI;
		private bool cancel;
		
		/// <summary>
		/// Both SaveAsUI and Cancel are writable, so handlers can suppress or force the Save As
		/// dialog as well as cancel the save.
		/// </summary>
		internal OBDELIXHostBeforeSaveEventArgs(object hostObject, bool saveAsUI, bool cancel)
		{
			this.hostObject = hostObject;
			this.saveAsUI = saveAsUI;
			this.cancel = cancel;
		}

		/// <summary>
		/// The Word Document about to be saved.
		/// </summary>
		/// <remarks>The Word Document about to be saved.</remarks>
		public object HostObject
		{
			get { return hostObject; }
		}

		/// <summary>
		/// 2003 and later. TRUE means that once the BeforeSave handler returns, the Save As dialog should be shown either because the current document has never been saved, or because the event is being triggered by a user invoking the Save As command.
		/// </summary>
		/// <remarks>2003 and later. TRUE means that once the BeforeSave handler returns, the Save As dialog should be shown either because the current document has never been saved, or because the event is being triggered by a user invoking the Save As command.</remarks>
		public bool SaveAsUI
		{
			get { return saveAsUI; }
			set { saveAsUI = value; }
		}

		/// <summary>
		/// TRUE cancels the Save. FALSE continues normally. Cancel is set to FALSE before the event is triggered; set it to TRUE during the event body to cancel the Save. Resetting it to FALSE will allow Word to continue and save the Document.
		/// </summary>
		/// <remarks>TRUE cancels the Save. FALSE continues normally. Cancel is set to FALSE before the event is triggered; set it to TRUE during the event body to cancel the Save. Resetting it to FALSE will allow Word to continue and save the Document.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Word's DocumentEvents.New, DocumentEvents.Open, ApplicationEvents.DocumentChange, ApplicationEvents.DocumentOpen, DocumentEvents2.New, DocumentEvents2.Open event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXHostActionEventArgs : System.EventArgs
	{
		private bool cancel;
		
		/// <summary>
		/// Carries only a cancel flag; its starting value is whatever the caller passes in.
		/// </summary>
		internal OBDELIXHostActionEventArgs(bool cancel)
		{
			this.cancel = cancel;
		}
		
		/// <summary>
		/// TRUE to cancel the event. FALSE to continue.
		/// </summary>
		/// <remarks>TRUE to cancel the event. FALSE to continue.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Excel

	/// <summary>
	/// Add-in Express Microsoft Excel's AppEvents.SheetBeforeDoubleClick, AppEvents.SheetBeforeRightClick, WorksheetEvents.BeforeDoubleClick, WorksheetEvents.BeforeRightClick event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXExcelSheetBeforeEventArgs : System.EventArgs
	{
		private object sheet;
		private object range;
		private bool cancel;

		/// <summary>
		/// The sheet and the range are read-only references; Cancel set by a handler decides
		/// whether the host's default click action runs.
		/// </summary>
		internal OBDELIXExcelSheetBeforeEventArgs(object sheet, object range, bool cancel)
		{
			this.sheet = sheet;
			this.range = range;
			this.cancel = cancel;
		}

		/// <summary>
		/// The active sheet.
		/// </summary>
		/// <remarks>The active sheet.</remarks>
		public object Sheet
		{
			get { return sheet; }
		}

		/// <summary>
		/// The selected range.
		/// </summary>
		/// <remarks>The selected range.</remarks>
		public object Range
		{
			get { return range; }
		}

		/// <summary>
		/// Indicates whether the event is canceled.
		/// </summary>
		/// <remarks>Indicates whether the event is canceled.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Excel's ExcelWorkbookEvents.BeforeXmlExport event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXExcelWorkbookBeforeXmlExportEventArgs : System.EventArgs
	{
		private object workbook;
		private object map;
		private string url;
		private bool cancel;
		
		/// <summary>
		/// Url is read-only, so handlers cannot redirect the export target; they can only cancel
		/// it.
		/// </summary>
		internal OBDELIXExcelWorkbookBeforeXmlExportEventArgs(object workbook, object map, string url, bool cancel)
		{
			this.workbook = workbook;
			this.map = map;
			this.url = url;
			this.cancel = cancel;
		}

		/// <summary>
		/// Workbook that contains the list.
		/// </summary>
		/// <remarks>Workbook that contains the list.</remarks>
		public object Workbook
		{
			get { return workbook; }
		}

		/// <summary>
		/// The map that contains the XML schema, which is mapped to the list.
		/// </summary>
		/// <remarks>The map that contains the XML schema, which is mapped to the list.</remarks>
		public object Map
		{
			get { return map; }
		}

		/// <summary>
		/// Where the data is to be saved.
		/// </summary>
		/// <remarks>Where the data is to be saved.</remarks>
		public string Url
		{
			get { return url; }
		}
		
		/// <summary>
		/// Set the variable to TRUE to cancel the data export. FALSE by default.
		/// </summary>
		/// <remarks>Set the variable to TRUE to cancel the data export. FALSE by default.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Excel's ExcelWorkbookEvents.BeforeXmlImport event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXExcelWorkbookBeforeXmlImportEventArgs : System.EventArgs
	{
		private object workbook;
		private object map;
		private string url;
		private bool isRefresh;
		private bool cancel;

		/// <summary>
		/// IsRefresh and Url are read-only, so the import source cannot be changed; only Cancel is
		/// writable.
		/// </summary>
		internal OBDELIXExcelWorkbookBeforeXmlImportEventArgs(object workbook, object map, string url, bool isRefresh, bool cancel)
		{
			this.workbook = workbook;
			this.map = map;
			this.url = url;
			this.isRefresh = isRefresh;
			this.cancel = cancel;
		}

		/// <summary>
		/// Workbook that contains the list.
		/// </summary>
		/// <remarks>Workbook that contains the list.</remarks>
		public object Workbook
		{
			get { return workbook; }
		}

		/// <summary>
		/// The map that contains the XML schema, which is mapped to the list.
		/// </summary>
		/// <remarks>The map that contains the XML schema, which is mapped to the list.</remarks>
		public object Map
		{
			get { return map; }
		}

		/// <summary>
		/// Where the imported data is to be obtained from.
		/// </summary>
		/// <remarks>Where the imported data is to be obtained from.</remarks>
		public string Url
		{
			get { return url; }
		}

		/// <summary>
		/// Indicates whether the import is refreshing existing imported data. TRUE if the import is refreshing existing imported data, otherwise FALSE.
		/// </summary>
		/// <remarks>Indicates whether the import is refreshing existing imported data. TRUE if the import is refreshing existing imported data, otherwise FALSE.</remarks>
		public bool IsRefresh
		{
			get { return isRefresh; }
		}

		/// <summary>
		/// Set the variable to TRUE to cancel the data import. FALSE by default.
		/// </summary>
		/// <remarks>Set the variable to TRUE to cancel the data import. FALSE by default.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Project

	/// <summary>
	/// Add-in Express Microsoft Project's AppEvents.ProjectBeforeChange event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXProjectBeforeChangeEventArgs : System.EventArgs
	{
		private object item;
		private OBDELIXField field;
		private object newValue;
		private bool cancel;

		/// <summary>
		/// The field is passed as an OBDELIXField value rather than a raw host number. NewValue is
		/// read-only, so handlers can veto the change but not alter it.
		/// </summary>
		internal OBDELIXProjectBeforeChangeEventArgs(object item, OBDELIXField field, object newValue, bool cancel)
		{
			this.item = item;
			this.field = field;
			this.newValue = newValue;
			this.cancel = cancel;
		}

		/// <summary>
		/// Task or Resource object
		/// </summary>
		/// <remarks>Task or Resource object</remarks>
		public object Item
		{
			get { return item; }
		}

		/// <summary>
		/// OBDELIX Field
		/// </summary>
		/// <remarks>OBDELIX Field</remarks>
		public OBDELIXField Field
		{
			get { return field; }
		}

		/// <summary>
		/// New value of Field.
		/// </summary>
		/// <remarks>New value of Field.</remarks>
		public object NewValue
		{
			get { return newValue; }
		}

		/// <summary>
		/// Indicates whether the event is canceled.
		/// </summary>
		/// <remarks>Indicates whether the event is canceled.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Project's AppEvents.ProjectBeforeAssignmentChange event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXProjectBeforeAssignmentChangeEventArgs : System.EventArgs
	{
		private object item;
		private OBDELIXAssignmentField field;
		private object newValue;
		private bool cancel;

		/// <summary>
		/// Same pattern as the task and resource change arguments, but the field is typed as
		/// OBDELIXAssignmentField.
		/// </summary>
		internal OBDELIXProjectBeforeAssignmentChangeEventArgs(object item, OBDELIXAssignmentField field, object newValue, bool cancel)
		{
			this.item = item;
			this.field = field;
			this.newValue = newValue;
			this.cancel = cancel;
		}

		/// <summary>
		/// Assignment object
		/// </summary>
		/// <remarks>Assignment object</remarks>
		public object Item
		{
			get { return item; }
		}

		/// <summary>
		/// OBDELIX Assignment Field
		/// </summary>
		/// <remarks>OBDELIX Assignment Field</remarks>
		public OBDELIXAssignmentField Field
		{
			get { return field; }
		}

		/// <summary>
		/// New value of Field.
		/// </summary>
		/// <remarks>New value of Field.</remarks>
		public object NewValue
		{
			get { return newValue; }
		}

		/// <summary>
		/// Indicates whether the event is canceled.
		/// </summary>
		/// <remarks>Indicates whether the event is canceled.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Publisher

	/// <summary>
	/// Add-in Express Microsoft Publisher's ApplicationEvents.BeforeMerge event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXPublisherBeforeMergeEventArgs : System.EventArgs
	{
		private object document;
		private long startRecord;
		private long endRecord;
		private bool cancel;
		
		/// <summary>
		/// The record bounds are read-only longs; only Cancel is writable.
		/// </summary>
		internal OBDELIXPublisherBeforeMergeEventArgs(object document, long startRecord, long endRecord, bool cancel)
		{
			this.document = document;
			this.startRecord = startRecord;
			this.endRecord = endRecord;
			this.cancel = cancel;
		}

		/// <summary>
		/// The current Document.
		/// </summary>
		/// <remarks>The current Document.</remarks>
		public object Document
		{
			get { return document; }
		}

		/// <summary>
		/// The first record to be merged.
		/// </summary>
		/// <remarks>The first record to be merged.</remarks>
		public long StartRecord
		{
			get { return startRecord; }
		}

		/// <summary>
		/// The last record to be merged.
		/// </summary>
		/// <remarks>The last record to be merged.</remarks>
		public long EndRecord
		{
			get { return endRecord; }
		}

		/// <summary>
		/// Cancels the merge.
		/// </summary>
		/// <remarks>Cancels the merge.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Shared

	/// <summary>
	/// Add-in Express Common Host Applications After Action Event Arguments
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXHostAfterActionEventArgs : System.EventArgs
	{
		private object hostObject;
		private bool success;
		
		/// <summary>
		/// Success is writable, so a handler can overrule the outcome the host reported; whoever
		/// raised the event reads the value back afterwards.
		/// </summary>
		internal OBDELIXHostAfterActionEventArgs(object hostObject, bool success)
		{
			this.hostObject = hostObject;
			this.success = success;
		}
		
		/// <summary>
		/// HostObject. Workbook, Document, Item, Project, Presentation ...
		/// </summary>
		/// <remarks>HostObject. Workbook, Document, Item, Project, Presentation ...</remarks>
		public object HostObject
		{
			get { return hostObject; }
		}
		
		/// <summary>
		/// TRUE if the event action finished success, FALSE otherwise. Gets or sets whether the action should be considered successful.
		/// </summary>
		/// <remarks>TRUE if the event action finished success, FALSE otherwise. Gets or sets whether the action should be considered successful.</remarks>
		public bool Success
		{
			get { return success; }
			set { success = value; }
		}
	}

	#endregion

	#region FrontPage

	/// <summary>
	/// Add-in Express Microsoft FrontPage's Application Event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXFrontPageBeforeWebPublishEventArgs : System.EventArgs
	{
		private object web;
		private string destination;
		private bool cancel;

		/// <summary>
		/// Destination is read-only; setting Cancel is the only way a handler can stop the publish.
		/// </summary>
		internal OBDELIXFrontPageBeforeWebPublishEventArgs(object web, string destination, bool cancel)
		{
			this.web = web;
			this.destination = destination;
			this.cancel = cancel;
		}

		/// <summary>
		/// The current Web.
		/// </summary>
		/// <remarks>The current Web.</remarks>
		public object Web
		{
			get { return web; }
		}

		/// <summary>
		/// The destination of the Web.
		/// </summary>
		/// <remarks>The destination of the Web.</remarks>
		public string Destination
		{
			get { return destination; }
		}

		/// <summary>
		/// Setting this parameter to TRUE cancels the current event.
		/// </summary>
		/// <remarks>Setting this parameter to TRUE cancels the current event.</remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}
	}

	#endregion

	#region Word Mail

	/// <summary>
	/// Add-in Express Microsoft Word's MailMergeDataSourceEvents.BeforeMerge event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXWordMailBeforeMergeEventArgs : System.EventArgs
	{
		private object document;
		private long startRecord;
		private long endRecord;
		private bool cancel;

		/// <summary>
		/// Same shape as the Publisher merge arguments; only Cancel is writable.
		/// </summary>
		internal OBDELIXWordMailBeforeMergeEventArgs(object document, long startRecord, long endRecord, bool cancel)
		{
			this.document = document;
			this.startRecord = startRecord;
			this.endRecord = endRecord;
			this.cancel = cancel;
		}

		/// <summary>
		/// The current Document.
		/// </summary>
		/// <remarks>The current Document.</remarks>
		public object Document
		{
			get { return document; }
		}

		/// <summary>
		/// The first record to be merged.
		/// </summary>
		/// <remarks>The first record to be merged.</remarks>
		public long StartRecord
		{
			get { return startRecord; }
		}

		/// <summary>
		/// The last record to be merged.
		/// </summary>
		/// <remarks>The last record to be merged.</remarks>
		public long EndRecord
		{
			get { return endRecord; }
		}

		/// <summary>
		/// Cancels the merge.
		/// </summary>
		/// <remarks>Cancels the merge.</remarks>
		public bool Cancel
		{
			get	{ return cancel; }
			set	{ cancel = value; }
		}
	}

	/// <summary>
	/// Add-in Express Microsoft Word's MailMergeDataSourceEvents.MailMergeStateChange event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXWordMailMergeStateChangeEventArgs : System.EventArgs
	{
		private object document;
		private int fromState;
		private int toState;
		private bool handled;

		/// <summary>
		/// FromState and ToState are writable as well as Handled. Any changed values are the
		/// handler's to report; whether the caller reads them back is decided outside this class.
		/// </summary>
		internal OBDELIXWordMailMergeStateChangeEventArgs(object document, int fromState, int toState, bool handled)
		{
			this.document = document;
			this.fromState = fromState;
			this.toState = toState;
			this.handled = handled;
		}

		/// <summary>
		/// Document that generated the event
		/// </summary>
		/// <remarks>Document that generated the event</remarks>
		public object Document
		{
			get	{ return document; }
		}

		/// <summary>
		/// Previous set up state
		/// </summary>
		/// <remarks>Previous set up state</remarks>
		public int FromState
		{
			get	{ return fromState; }
			set	{ fromState = value; }
		}

		/// <summary>
		/// New Mail Merge set up state
		/// </summary>
		/// <remarks>New Mail Merge set up state</remarks>
		public int ToState
		{
			get	{ return toState; }
			set	{ toState = value; }
		}

		/// <summary>
		/// Indicates whether the event was handled
		/// </summary>
		/// <remarks>Indicates whether the event was handled</remarks>
		public bool Handled
		{
			get	{ return handled; }
			set	{ handled = value; }
		}
	}

	#endregion

	#region Word XML

	/// <summary>
	/// Add-in Express Microsoft Word's ApplicationEvents._ApplicationEvents_Event.XMLSelectionChangeEvent event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXWordXMLSelectionChangeEventArgs : System.EventArgs
	{
		private object selection;
		private object oldXMLNode;
		private object newXMLNode;
		private long reason;

		/// <summary>
		/// Reason is stored as a long and can be overwritten by handlers; the selection and node
		/// references are read-only.
		/// </summary>
		internal OBDELIXWordXMLSelectionChangeEventArgs(object selection, object oldXMLNode, object newXMLNode, long reason)
		{
			this.selection = selection;
			this.oldXMLNode = oldXMLNode;
			this.newXMLNode = newXMLNode;
			this.reason = reason;
		}

		/// <summary>
		/// The Selection object initiating the event.
		/// </summary>
		/// <remarks>The Selection object initiating the event.</remarks>
		public object Selection
		{
			get { return selection; }
		}

		/// <summary>
		/// The selection's previous XMLNode.
		/// </summary>
		/// <remarks>The selection's previous XMLNode.</remarks>
		public object OldXMLNode
		{
			get { return oldXMLNode; }
		}

		/// <summary>
		/// The selection's new XMLNode.
		/// </summary>
		/// <remarks>The selection's new XMLNode.</remarks>
		public object NewXMLNode
		{
			get { return newXMLNode; }
		}

		/// <summary>
		/// The reason the selection changed. Can be any of the WdXMLSelectionChangeReason constants.
		/// </summary>
		/// <remarks>The reason the selection changed. Can be any of the WdXMLSelectionChangeReason constants.</remarks>
		public long Reason
		{
			get { return reason; }
			set { reason = value; }
		}
	}
	#endregion

	#region Electronic Postage

	/// <summary>
	/// Add-in Express Microsoft Word's ApplicationEvents3.EPostageInsertEx event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXWordEPostageInsertExEventArgs : System.EventArgs
	{
		private object document;
		private int cpDeliveryAddrStart;
		private int cpDeliveryAddrEnd;
		private int cpReturnAddrStart;
		private int cpReturnAddrEnd;
		private int xaWidth;
		private int yaHeight;
		private string bstrPrinterName;
		private string bstrPaperFeed;
		private bool fPrint;
		private bool fCancel;

		/// <summary>
		/// The cp, xa, ya and bstr, f prefixes are kept from the host's parameter names. Only Print
		/// and Cancel are writable; the address ranges, page size and printer details are
		/// read-only.
		/// </summary>
		internal OBDELIXWordEPostageInsertExEventArgs(object document, 
			int cpDeliveryAddrStart, 
			int cpDeliveryAddrEnd,
			int cpReturnAddrStart,
			int cpReturnAddrEnd,
			int xaWidth,
			int yaHeight,
			string bstrPrinterName,
			string bstrPaperFeed,
			bool fPrint,
			bool fCancel)
		{
			this.document = document;
			this.cpDeliveryAddrStart = cpDeliveryAddrStart;
			this.cpDeliveryAddrEnd = cpDeliveryAddrEnd;
			this.cpReturnAddrStart = cpReturnAddrStart;
			this.cpReturnAddrEnd = cpReturnAddrEnd;
			this.xaWidth = xaWidth;
			this.yaHeight = yaHeight;
			this.bstrPrinterName = bstrPrinterName;
			this.bstrPaperFeed = bstrPaperFeed;
			this.fPrint = fPrint;
			this.fCancel = fCancel;
		}

		public object Document
		{
			get { return document; }
		}

		public int DeliveryAddrStart
		{
			get { return cpDeliveryAddrStart; }
		}

		public int DeliveryAddrEnd
		{
			get { return cpDeliveryAddrEnd; }
		}

		public int ReturnAddrStart
		{
			get	{ return cpReturnAddrStart; }
		}

		public int ReturnAddrEnd
		{
			get	{ return cpReturnAddrEnd; }
		}

		public int Width
		{
			get	{ return xaWidth; }
		}

		public int Height
		{
			get	{ return yaHeight; }
		}

		public string PrinterName
		{
			get	{ return bstrPrinterName; }
		}

		public string PaperFeed
		{
			get	{ return bstrPaperFeed; }
		}

		public bool Print
		{
			get	{ return fPrint; }
			set	{ fPrint = value; }
		}

		/// <summary>
		/// Backed by fCancel, which is set from the host's value in the constructor.
		/// </summary>
		public bool Cancel
		{
			get	{ return fCancel; }
			set	{ fCancel = value; }
		}
	}
	#endregion

	#region Project Load Web Page Event

	/// <summary>
	/// Add-in Express Microsoft Project's AppEvents.ProjectLoadWebPage event argument
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXProjectLoadWebPageEventArgs : System.EventArgs
	{
		private object window;
		private string targetPage;

		/// <summary>
		/// TargetPage is writable, so a handler can replace the page that is reported back to the
		/// caller.
		/// </summary>
		internal OBDELIXProjectLoadWebPageEventArgs(object window, string targetPage)
		{
			this.window = window;
			this.targetPage = targetPage;
		}

		/// <summary>
		/// Window containing the Web Page.
		/// </summary>
		/// <remarks>Window containing the Web Page.</remarks>
		public object Window
		{
			get { return window; }
		}

		/// <summary>
		/// Target Web Page.
		/// </summary>
		/// <remarks>Target Web Page.</remarks>
		public string TargetPage
		{
			get { return targetPage; }
			set { targetPage = value; }
		}
	}
	#endregion
}
