/*
 * Exposes application-level Microsoft Excel events as ordinary .NET events and raises them through
 * internal Do methods. Each event keeps its handlers in a private delegate field, which the add
 * and remove accessors update while holding a lock on the instance. Each Do method checks that
 * field for null, invokes it with this instance as sender, and catches any exception a handler
 * throws, wrapping it with OBDELIXExternalException.Wrap and handing it to AddinModule.DoError.
 * For the cancelable events, the incoming ref cancel flag is copied into an arguments object, the
 * handlers may change its Cancel value, and that value is copied back to the caller. The
 * constructors only create the component container, and one of them first registers the instance
 * with a given container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ObroVik.MSO;
using ADXMSO = ObroVik.MSO;

namespace ObroVik.MSO
{	
	/// <summary>
	/// Represents the base class for associating additional event handlers to the Microsoft Excel application object.
	/// </summary>
	[ComVisible(false), ToolboxBitmap(typeof(OBDELIXExcelAppEvents), "Excel.bmp"), DesignTimeVisible(true), ToolboxItem(false)]
	public class OBDELIXExcelAppEvents : ObroVik.MSO.OBDELIXBaseAppEvents
	{
		#region The OBDELIXExcelAppEvents Events

		/// <summary>
		/// Backing delegate for NewWorkbook; the other private delegate fields below follow the
		/// same pattern. It stays null until a handler is added, and every += or -= produces a new
		/// combined delegate instead of changing the existing one.
		/// </summary>
		private OBDELIXHostActiveObject_EventHandler NewWorkbookEvent;
		/// <summary>
		/// Occurs when a new workbook is created. 
		/// </summary>
		[Category("Application"), Description("Occurs when a new workbook is created.")]
		public event OBDELIXHostActiveObject_EventHandler NewWorkbook
		{
			// Synchronized on an instance accessor takes a lock on this object, so concurrent add
			// and remove calls on one instance run one at a time and no subscription is lost
			// between the read and the write of the field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {NewWorkbookEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {NewWorkbookEvent -= value;}
		}
		/// <summary>
		/// The sheet-and-range delegate type is also used by SheetChange. Its Do method passes both
		/// objects straight to the handlers with no arguments object, so handlers have no way to
		/// send a value back.
		/// </summary>
		private OBDELIXExcelSheet_EventHandler SheetSelectionChangeEvent;
		/// <summary>
		/// Occurs when the selection changes on any worksheet (doesn't occur if the selection is on a chart sheet). 
		/// </summary>
		[Category("Application"), Description("Occurs when the selection changes on any worksheet (doesn't occur if the selection is on a chart sheet).")]
		public event OBDELIXExcelSheet_EventHandler SheetSelectionChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetSelectionChangeEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetSelectionChangeEvent -= value;}
		}
		/// <summary>
		/// SheetBeforeDoubleClick and SheetBeforeRightClick share this delegate type. Its arguments
		/// object carries a Cancel value that the Do method reads back after the handlers return.
		/// </summary>
		private OBDELIXExcelSheetBefore_EventHandler SheetBeforeDoubleClickEvent;
		/// <summary>
		/// Occurs when any worksheet is double-clicked, before the default double-click action.
		/// </summary>
		[Description("Occurs when any worksheet is double-clicked, before the default double-click action."), Category("Application")]
		public event OBDELIXExcelSheetBefore_EventHandler SheetBeforeDoubleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetBeforeDoubleClickEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetBeforeDoubleClickEvent -= value;}
		}
		/// <summary>
		/// Raised by DoSheetBeforeRightClick with the same cancel round trip as the double-click
		/// event.
		/// </summary>
		private OBDELIXExcelSheetBefore_EventHandler SheetBeforeRightClickEvent;
		/// <summary>
		/// Occurs when any worksheet is right-clicked, before the default right-click action. 
		/// </summary>
		[Description("Occurs when any worksheet is right-clicked, before the default right-click action."), Category("Application")]
		public event OBDELIXExcelSheetBefore_EventHandler SheetBeforeRightClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetBeforeRightClickEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetBeforeRightClickEvent -= value;}
		}
		/// <summary>
		/// SheetActivate, SheetDeactivate and SheetCalculate all use the single-object delegate
		/// type, so their handlers receive only the sheet besides the sender.
		/// </summary>
		private OBDELIXHostActiveObject_EventHandler SheetActivateEvent;
		/// <summary>
		/// Occurs when any sheet is activated. 
		/// </summary>
		[Category("Application"), Description("Occurs when any sheet is activated.")]
		public event OBDELIXHostActiveObject_EventHandler SheetActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetActivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetActivateEvent -= value;}
		}
		private OBDELIXHostActiveObject_EventHandler SheetDeactivateEvent;
		/// <summary>
		/// Occurs when any sheet is deactivated. 
		/// </summary>
		[Category("Application"), Description("Occurs when any sheet is deactivated.")]
		public event OBDELIXHostActiveObject_EventHandler SheetDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetDeactivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetDeactivateEvent -= value;}
		}
		/// <summary>
		/// A handler that changes cells may itself cause further recalculations, which come back
		/// through DoSheetCalculate as new invocations.
		/// </summary>
		private OBDELIXHostActiveObject_EventHandler SheetCalculateEvent;
		/// <summary>
		/// Occurs after any worksheet is recalculated or after any changed data is plotted on a chart.
		/// </summary>
		[Description("Occurs after any worksheet is recalculated or after any changed data is plotted on a chart."), Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler SheetCalculate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetCalculateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetCalculateEvent -= value;}
		}
		/// <summary>
		/// Shares its delegate type and calling shape with SheetSelectionChange: sheet first, then
		/// the changed range.
		/// </summary>
		private OBDELIXExcelSheet_EventHandler SheetChangeEvent;
		/// <summary>
		/// Occurs when cells in any worksheet are changed by the user or by an external link. 
		/// </summary>
		[Description("Occurs when cells in any worksheet are changed by the user or by an external link."), Category("Application")]
		public event OBDELIXExcelSheet_EventHandler SheetChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetChangeEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetChangeEvent -= value;}
		}
		/// <summary>
		/// The workbook-level events below, up to the add-in events, use the single-object delegate
		/// type and receive only the workbook.
		/// </summary>
		private OBDELIXHostActiveObject_EventHandler WorkbookOpenEvent;
		/// <summary>
		/// Occurs when a workbook is opened. 
		/// </summary>
		[Description("Occurs when a workbook is opened."), Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WorkbookOpen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookOpenEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookOpenEvent -= value;}
		}
		private OBDELIXHostActiveObject_EventHandler WorkbookActivateEvent;
		/// <summary>
		/// Occurs when any workbook is activated. 
		/// </summary>
		[Description("Occurs when any workbook is activated."), Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WorkbookActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookActivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookActivateEvent -= value;}
		}
		private OBDELIXHostActiveObject_EventHandler WorkbookDeactivateEvent;
		/// <summary>
		/// Occurs when any open workbook is deactivated. 
		/// </summary>
		[Category("Application"), Description("Occurs when any open workbook is deactivated.")]
		public event OBDELIXHostActiveObject_EventHandler WorkbookDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookDeactivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookDeactivateEvent -= value;}
		}
		/// <summary>
		/// WorkbookBeforeClose and WorkbookBeforePrint share the before-action delegate type, whose
		/// arguments hold the workbook and a Cancel value.
		/// </summary>
		private OBDELIXHostBeforeAction_EventHandler WorkbookBeforeCloseEvent;
		/// <summary>
		/// Occurs immediately before any open workbook closes.
		/// </summary>
		[Category("Application"), Description("Occurs immediately before any open workbook closes.")]
		public event OBDELIXHostBeforeAction_EventHandler WorkbookBeforeClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookBeforeCloseEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookBeforeCloseEvent -= value;}
		}
		/// <summary>
		/// Uses its own delegate type because its arguments also carry the saveAsUI flag along with
		/// the workbook and Cancel.
		/// </summary>
		private OBDELIXHostBeforeSave_EventHandler WorkbookBeforeSaveEvent;
		/// <summary>
		/// Occurs before any open workbook is saved.
		/// </summary>
		[Category("Application"), Description("Occurs before any open workbook is saved.")]
		public event OBDELIXHostBeforeSave_EventHandler WorkbookBeforeSave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookBeforeSaveEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookBeforeSaveEvent -= value;}
		}
		private OBDELIXHostBeforeAction_EventHandler WorkbookBeforePrintEvent;
		/// <summary>
		/// Occurs before any open workbook is printed.
		/// </summary>
		[Description("Occurs before any open workbook is printed."), Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler WorkbookBeforePrint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookBeforePrintEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookBeforePrintEvent -= value;}
		}
		/// <summary>
		/// Handlers receive both the workbook and the new sheet, in that order, as separate
		/// parameters.
		/// </summary>
		private OBDELIXExcelWorkbook_EventHandler WorkbookNewSheetEvent;
		/// <summary>
		/// Occurs when a new sheet is created in any open workbook. 
		/// </summary>
		[Description("Occurs when a new sheet is created in any open workbook."), Category("Application")]
		public event OBDELIXExcelWorkbook_EventHandler WorkbookNewSheet
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookNewSheetEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookNewSheetEvent -= value;}
		}
		private OBDELIXHostActiveObject_EventHandler WorkbookAddinInstallEvent;
		/// <summary>
		/// Occurs when a workbook is installed as an add-in.
		/// </summary>
		[Category("Application"), Description("Occurs when a workbook is installed as an add-in.")]
		public event OBDELIXHostActiveObject_EventHandler WorkbookAddinInstall
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookAddinInstallEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookAddinInstallEvent -= value;}
		}
		private OBDELIXHostActiveObject_EventHandler WorkbookAddinUninstallEvent;
		/// <summary>
		/// Occurs when any add-in workbook is uninstalled. 
		/// </summary>
		[Category("Application"), Description("Occurs when any add-in workbook is uninstalled.")]
		public event OBDELIXHostActiveObject_EventHandler WorkbookAddinUninstall
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookAddinUninstallEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookAddinUninstallEvent -= value;}
		}

		/// <summary>
		/// The three window events share one delegate type that receives the workbook first and the
		/// window second.
		/// </summary>
		private OBDELIXHostWindow_EventHandler WindowResizeEvent;
		/// <summary>
		/// Occurs when any workbook window is resized. 
		/// </summary>
		[Category("Application"), Description("Occurs when any workbook window is resized.")]
		public event OBDELIXHostWindow_EventHandler WindowResize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WindowResizeEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WindowResizeEvent -= value;}
		}
		private OBDELIXHostWindow_EventHandler WindowActivateEvent;
		/// <summary>
		/// Occurs when any workbook window is activated.
		/// </summary>
		[Category("Application"), Description("Occurs when any workbook window is activated.")]
		public event OBDELIXHostWindow_EventHandler WindowActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WindowActivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WindowActivateEvent -= value;}
		}
		private OBDELIXHostWindow_EventHandler WindowDeactivateEvent;
		/// <summary>
		/// Occurs when any workbook window is deactivated.
		/// </summary>
		[Category("Application"), Description("Occurs when any workbook window is deactivated.")]
		public event OBDELIXHostWindow_EventHandler WindowDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WindowDeactivateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WindowDeactivateEvent -= value;}
		}

		/// <summary>
		/// Handlers receive the sheet and the hyperlink object. This event has no cancel flag, so
		/// handlers cannot block the navigation through it.
		/// </summary>
		private OBDELIXExcelHyperlink_EventHandler SheetFollowHyperlinkEvent;
		/// <summary>
		/// Occurs when you click any hyperlink in Microsoft Excel.
		/// </summary>
		[Description("Occurs when you click any hyperlink in Microsoft Excel."), Category("Application")]
		public event OBDELIXExcelHyperlink_EventHandler SheetFollowHyperlink
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetFollowHyperlinkEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetFollowHyperlinkEvent -= value;}
		}
		/// <summary>
		/// The handler receives the sheet and the pivot table object as separate parameters.
		/// </summary>
		private OBDELIXExcelSheetPivotTableUpdate_EventHandler SheetPivotTableUpdateEvent;
		/// <summary>
		/// Occurs after the sheet of the specified PivotTable has been updated.
		/// </summary>
		[Category("Application"), Description("Occurs after the sheet of the PivotTable report has been updated.")]
		public event OBDELIXExcelSheetPivotTableUpdate_EventHandler SheetPivotTableUpdate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {SheetPivotTableUpdateEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {SheetPivotTableUpdateEvent -= value;}
		}
		/// <summary>
		/// The open and close connection events share one delegate type that receives the workbook
		/// and the pivot table.
		/// </summary>
		private OBDELIXExcelPivotTable_EventHandler WorkbookPivotTableCloseConnectionEvent;
		/// <summary>
		/// Occurs after a PivotTable report connection has been closed.
		/// </summary>
		[Category("Application"), Description("Occurs after a PivotTable report connection has been closed.")]
		public event OBDELIXExcelPivotTable_EventHandler WorkbookPivotTableCloseConnection
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookPivotTableCloseConnectionEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookPivotTableCloseConnectionEvent -= value;}
		}
		private OBDELIXExcelPivotTable_EventHandler WorkbookPivotTableOpenConnectionEvent;
		/// <summary>
		/// Occurs after a PivotTable report connection has been opened.
		/// </summary>
		[Description("Occurs after a PivotTable report connection has been opened."), Category("Application")]
		public event OBDELIXExcelPivotTable_EventHandler WorkbookPivotTableOpenConnection
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookPivotTableOpenConnectionEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookPivotTableOpenConnectionEvent -= value;}
		}
		/// <summary>
		/// Besides the workbook, handlers receive an OBDELIXSyncEventType value that is passed
		/// through unchanged.
		/// </summary>
		private OBDELIXExcelWorkbookSync_EventHandler WorkbookSyncEvent;
		/// <summary>
		/// Occurs when the local copy of a workbook that is part of a Document Workspace is synchronized with the copy on the server.
		/// </summary>
		[Description("Occurs when the local copy of a workbook that is part of a Document Workspace is synchronized with the copy on the server."), Category("Application")]
		public event OBDELIXExcelWorkbookSync_EventHandler WorkbookSync
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookSyncEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookSyncEvent -= value;}
		}
		/// <summary>
		/// A cancelable event whose arguments carry the workbook, the XML map, the source URL,
		/// whether this is a refresh, and Cancel.
		/// </summary>
		private OBDELIXExcelWorkbookBeforeXmlImport_EventHandler WorkbookBeforeXmlImportEvent;
		/// <summary>
		/// Occurs before an existing XML data connection is refreshed, or new XML data is imported into any open Microsoft Excel workbook.
		/// </summary>
		[Category("Application"), Description("Occurs before an existing XML data connection is refreshed, or new XML data is imported into any open Microsoft Excel workbook.")]
		public event OBDELIXExcelWorkbookBeforeXmlImport_EventHandler WorkbookBeforeXmlImport
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookBeforeXmlImportEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookBeforeXmlImportEvent -= value;}
		}

		/// <summary>
		/// Not cancelable: the import result is passed to the handlers directly as a parameter,
		/// with no arguments object.
		/// </summary>
		private OBDELIXExcelWorkbookAfterXmlImport_EventHandler WorkbookAfterXmlImportEvent;
		/// <summary>
		/// Occurs after an existing XML data connection is refreshed, or new XML data is imported into any open Microsoft Excel workbook.
		/// </summary>
		[Description("Occurs after an existing XML data connection is refreshed, or new XML data is imported into any open Microsoft Excel workbook."), Category("Application")]
		public event OBDELIXExcelWorkbookAfterXmlImport_EventHandler WorkbookAfterXmlImport
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookAfterXmlImportEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookAfterXmlImportEvent -= value;}
		}
		/// <summary>
		/// A cancelable event whose arguments carry the workbook, the map, the target URL and
		/// Cancel, but no refresh flag.
		/// </summary>
		private OBDELIXExcelWorkbookBeforeXmlExport_EventHandler WorkbookBeforeXmlExportEvent;
		/// <summary>
		/// Occurs before Microsoft Excel saves or exports data from any open workbook to an XML data file.
		/// </summary>
		[Category("Application"), Description("Occurs before Microsoft Excel saves or exports data from any open workbook to an XML data file.")]
		public event OBDELIXExcelWorkbookBeforeXmlExport_EventHandler WorkbookBeforeXmlExport
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookBeforeXmlExportEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookBeforeXmlExportEvent -= value;}
		}
		/// <summary>
		/// Receives the workbook, the map, the URL and the export result directly, with nothing
		/// returned to the caller.
		/// </summary>
		private OBDELIXExcelWorkbookAfterXmlExport_EventHandler WorkbookAfterXmlExportEvent;
		/// <summary>
		/// Occurs after Microsoft Excel saves or exports data from any open workbook to an XML data file.
		/// </summary>
		[Description("Occurs after Microsoft Excel saves or exports data from any open workbook to an XML data file."), Category("Application")]
		public event OBDELIXExcelWorkbookAfterXmlExport_EventHandler WorkbookAfterXmlExport
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {WorkbookAfterXmlExportEvent += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {WorkbookAfterXmlExportEvent -= value;}
		}
		#endregion

		/// <summary>
		/// Null until InitializeComponent runs, which both constructors do before they return.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Registers this instance with the given container before InitializeComponent runs. A null
		/// container throws NullReferenceException at Add, so components is never created in that
		/// case.
		/// </summary>
		public OBDELIXExcelAppEvents(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Used when there is no container to join; it only creates the components container.
		/// </summary>
		public OBDELIXExcelAppEvents()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
#region Overrided methods
		
		/// <summary>
		/// Browsable(false) keeps this property out of the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public override string ClassName
		{
			get
			{
				// A fixed string, the same for every instance and independent of which handlers
				// are attached.
				return "Microsoft Excel Events";
			}
		}
#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// All the Do methods below share this shape. With no handlers they do nothing. Otherwise
		/// they call the handlers in the order they were added, and if one handler throws, the
		/// handlers after it in the chain do not run for that event.
		/// </summary>
		internal void DoNewWorkbook(Object workbook)
		{
			// A null field means no one has subscribed. The method then returns without calling
			// anything and without creating an arguments object.
			if (NewWorkbookEvent != null)
			{
				try
				{
					NewWorkbookEvent(this, workbook);
				}
				catch (Exception e)
				{
                    // The exception is wrapped before it is reported, and this instance is passed
                    // as its source, so the error handler can tell which events component raised
                    // it.
                    AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Range is passed to the handlers exactly as received; no copy or conversion is made here.
		/// </summary>
		internal void DoSheetSelectionChange(Object sheet, Object range)
		{
			if (SheetSelectionChangeEvent != null)
			{
				try
				{
					SheetSelectionChangeEvent(this, sheet, range);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The cancel round trip works like this. Excel passes false, handler A sets Cancel to
		/// true, and handler B sets it to false. All handlers share one arguments object, so the
		/// last value written wins and cancel comes back false.
		/// </summary>
		internal void DoSheetBeforeDoubleClick(Object sheet, Object range, ref bool cancel)
		{
			if (SheetBeforeDoubleClickEvent != null)
			{
				try
				{
					// Cancel starts with the incoming value, so a handler can see whether the
					// action was already cancelled before it ran.
					OBDELIXExcelSheetBeforeEventArgs arguments = new OBDELIXExcelSheetBeforeEventArgs(sheet, range, cancel);
					SheetBeforeDoubleClickEvent(this, arguments);
					// This copy-back runs only when every handler returns normally. If one throws,
					// the catch block skips it and cancel keeps the value it came in with, even if
					// an earlier handler had changed Cancel.
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Same cancel round trip as DoSheetBeforeDoubleClick, but raised through
		/// SheetBeforeRightClickEvent.
		/// </summary>
		internal void DoSheetBeforeRightClick(Object sheet, Object range, ref bool cancel)
		{
			if (SheetBeforeRightClickEvent != null)
			{
				try
				{
					OBDELIXExcelSheetBeforeEventArgs arguments = new OBDELIXExcelSheetBeforeEventArgs(sheet, range, cancel);
					SheetBeforeRightClickEvent(this, arguments);
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this, ObroVik.MSO.OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The activate, deactivate and calculate methods that follow each forward a single sheet
		/// object with no cancel support.
		/// </summary>
		internal void DoSheetActivate(Object sheet)
		{
			if (SheetActivateEvent != null)
			{
				try
				{
					SheetActivateEvent(this, sheet);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoSheetDeactivate(Object sheet)
		{
			if (SheetDeactivateEvent != null)
			{
				try
				{
					SheetDeactivateEvent(this, sheet);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoSheetCalculate(Object sheet)
		{
			if (SheetCalculateEvent != null)
			{
				try
				{
					SheetCalculateEvent(this, sheet);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Handlers run for each change notification. Any exception is caught and reported here,
		/// not thrown back to the code that made the change.
		/// </summary>
		internal void DoSheetChange(Object sheet, Object range)
		{
			if (SheetChangeEvent != null)
			{
				try
				{
					SheetChangeEvent(this, sheet, range);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The workbook methods that follow, up to the add-in methods, forward a single workbook
		/// object unchanged.
		/// </summary>
		internal void DoWorkbookOpen(Object workbook)
		{
			if (WorkbookOpenEvent != null)
			{
				try
				{
					WorkbookOpenEvent(this, workbook);
				}
				catch (Exception  e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWorkbookActivate(Object workbook)
		{
			if (WorkbookActivateEvent != null)
			{
				try
				{
					WorkbookActivateEvent(this, workbook);
				}
				catch (Exception  e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWorkbookDeactivate(Object workbook)
		{
			if (WorkbookDeactivateEvent != null)
			{
				try
				{
					WorkbookDeactivateEvent(this, workbook);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// When no handler is attached, cancel is left exactly as passed in, so the close goes
		/// ahead unless the caller had already cancelled it.
		/// </summary>
		internal void DoWorkbookBeforeClose(Object workbook, ref bool cancel)
		{
			if (WorkbookBeforeCloseEvent != null)
			{
				try
				{
					// Shares its arguments type with DoWorkbookBeforePrint. Only Cancel is read
					// back afterwards.
					OBDELIXHostBeforeActionEventArgs arguments = new OBDELIXHostBeforeActionEventArgs(workbook, cancel);
					WorkbookBeforeCloseEvent(this, arguments);
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// saveAsUI is passed by value into the arguments. Any change a handler makes to it is not
		/// returned; only Cancel travels back through the ref parameter.
		/// </summary>
		internal void DoWorkbookBeforeSave(Object workbook, bool saveAsUI, ref bool cancel)
		{
			if (WorkbookBeforeSaveEvent != null)
			{
				try
				{
					OBDELIXHostBeforeSaveEventArgs arguments = new OBDELIXHostBeforeSaveEventArgs(workbook, saveAsUI, cancel);
					WorkbookBeforeSaveEvent(this, arguments);
					// Same copy-back rule as the other cancelable methods: it is skipped when a
					// handler throws.
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Mirrors DoWorkbookBeforeClose, using the before-action arguments and the print event
		/// field.
		/// </summary>
		internal void DoWorkbookBeforePrint(Object workbook, ref bool cancel)
		{
			if (WorkbookBeforePrintEvent != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs arguments = new OBDELIXHostBeforeActionEventArgs(workbook, cancel);
					WorkbookBeforePrintEvent(this, arguments);
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Workbook comes before sheet in both the parameters and the handler call, so the order
		/// must match the delegate type.
		/// </summary>
		internal void DoWorkbookNewSheet(Object workbook, Object sheet)
		{
			if (WorkbookNewSheetEvent != null)
			{
				try
				{
					WorkbookNewSheetEvent(this, workbook, sheet);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Add-in install and uninstall notifications forward the workbook only and cannot be
		/// cancelled.
		/// </summary>
		internal void DoWorkbookAddinInstall(Object workbook)
		{
			if (WorkbookAddinInstallEvent != null)
			{
				try
				{
					WorkbookAddinInstallEvent(this, workbook);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWorkbookAddinUninstall(Object workbook)
		{
			if (WorkbookAddinUninstallEvent != null)
			{
				try
				{
					WorkbookAddinUninstallEvent(this, workbook);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The window methods forward workbook then window in the same order they receive them.
		/// </summary>
		internal void DoWindowResize(Object workbook, Object window)
		{
			if (WindowResizeEvent != null)
			{
				try
				{
					WindowResizeEvent(this, workbook, window);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWindowActivate(Object workbook, Object window)
		{
			if (WindowActivateEvent != null)
			{
				try
				{
					WindowActivateEvent(this, workbook, window);
				}
				catch (Exception  e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWindowDeactivate(Object workbook, Object window)
		{
			if (WindowDeactivateEvent != null)
			{
				try
				{
					WindowDeactivateEvent(this, workbook, window);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}

		/// <summary>
		/// No arguments object is built here, so handlers see the sheet and hyperlink exactly as
		/// this method received them.
		/// </summary>
		internal void DoSheetFollowHyperlink(Object sheet, Object hyperlink)
		{
			if (SheetFollowHyperlinkEvent != null)
			{
				try
				{
					SheetFollowHyperlinkEvent(this, sheet, hyperlink);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}

		/// <summary>
		/// Forwards the sheet and the pivot table object unchanged to every subscribed handler.
		/// </summary>
		internal void DoSheetPivotTableUpdate(Object sheet, Object pivot)
		{
			if (SheetPivotTableUpdateEvent != null)
			{
				try
				{
					SheetPivotTableUpdateEvent(this, sheet, pivot);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The connection close and open methods differ only in which delegate field they invoke.
		/// </summary>
		internal void DoWorkbookPivotTableCloseConnection(Object workbook, Object pivot)
		{
			if (WorkbookPivotTableCloseConnectionEvent != null)
			{
				try
				{
					WorkbookPivotTableCloseConnectionEvent(this, workbook, pivot);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		internal void DoWorkbookPivotTableOpenConnection(Object workbook, Object pivot)
		{
			if (WorkbookPivotTableOpenConnectionEvent != null)
			{
				try
				{
					WorkbookPivotTableOpenConnectionEvent(this, workbook, pivot);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The sync type value is handed to the handlers as is; no range check is made here.
		/// </summary>
		internal void DoWorkbookSync(Object workbook, OBDELIXSyncEventType syncEventType)
		{
			if (WorkbookSyncEvent != null)
			{
				try
				{
					WorkbookSyncEvent(this, workbook, syncEventType);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The url may be null or empty. It is stored in the arguments without validation, and only
		/// Cancel is read back.
		/// </summary>
		internal void DoWorkbookBeforeXmlImport(Object workbook, Object map, string url, bool isRefresh, ref bool cancel)
		{
			if (WorkbookBeforeXmlImportEvent != null)
			{
				try
				{
					// The arguments are built inside the try block, so an exception from its
					// constructor is also reported through DoError.
					OBDELIXExcelWorkbookBeforeXmlImportEventArgs arguments = new OBDELIXExcelWorkbookBeforeXmlImportEventArgs(workbook, map, url, isRefresh, cancel);
					WorkbookBeforeXmlImportEvent(this, arguments);
					// If no handler sets Cancel, it keeps the incoming value, so the import
					// proceeds exactly as the caller requested.
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The result parameter's type is reached through the ADXMSO alias. It is passed straight
		/// to the handlers, with no arguments object and no cancel flag.
		/// </summary>
		internal void DoWorkbookAfterXmlImport(Object workbook, Object map, bool isRefresh, ADXMSO.ADXxlXmlImportResult result)
		{
			if (WorkbookAfterXmlImportEvent != null)
			{
				try
				{
					WorkbookAfterXmlImportEvent(this, workbook, map, isRefresh, result);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// Cancelable like the XML import, but with no refresh flag; map and url are stored in the
		/// arguments unchecked.
		/// </summary>
		internal void DoWorkbookBeforeXmlExport(Object workbook, Object map, string url, ref bool cancel)
		{
			if (WorkbookBeforeXmlExportEvent != null)
			{
				try
				{
					// A fresh arguments object is created for each call, so Cancel values never
					// carry over from one export to the next.
					OBDELIXExcelWorkbookBeforeXmlExportEventArgs arguments = new OBDELIXExcelWorkbookBeforeXmlExportEventArgs(workbook, map, url, cancel);
					WorkbookBeforeXmlExportEvent(this, arguments);
					// Written back only after all handlers return normally, just as in the other
					// cancelable methods.
					cancel = arguments.Cancel;
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
		/// <summary>
		/// The last notification in the chain; it reports the export result after the fact and
		/// cannot change it.
		/// </summary>
		internal void DoWorkbookAfterXmlExport(Object workbook, Object map, string url, ADXMSO.ADXxlXmlExportResult result)
		{
			if (WorkbookAfterXmlExportEvent != null)
			{
				try
				{
					// Handlers receive workbook, map, url and result in that order, matching the
					// export delegate type.
					WorkbookAfterXmlExportEvent(this, workbook, map, url, result);
				}
				catch (Exception e)
				{
                    AddinModule.DoError(this,  OBDELIXExternalException.Wrap(e));
				}
			}
		}
	}
}
