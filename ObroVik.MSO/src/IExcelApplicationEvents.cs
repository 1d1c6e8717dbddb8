/*
 * Declares the sink for application-wide events. A managed class implements these methods, and the
 * COM event source calls them through IDispatch::Invoke, choosing each member by its DispId rather
 * than by name or position. Object arguments arrive as runtime-callable wrappers typed object, so
 * handlers have to cast or late-bind them before using them. The only values that go back to the
 * caller are the [In, Out] ref bool cancel flags. The interface holds no state, so each call
 * stands alone.
 */
namespace ObroVik.MSO;

/// <summary>
/// ComImport with this Guid makes the GUID the interface ID, so it must match the source's event
/// interface exactly. InterfaceIsIDispatch means calls are routed by the DispId numbers and not by
/// member order, so changing a number sends that event to a different member or to none.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00024413-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExcelApplicationEvents
{
    /// <summary>
    /// The new workbook is the only argument, and nothing passes back to the caller because no
    /// parameter is by reference.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1565)]
    void NewWorkbook([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    /// <summary>
    /// The sheet and the range are both marshaled as COM interface pointers and arrive as wrappers
    /// typed object, so the handler must cast them or use late binding before reading any property.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1558)]
    void SheetSelectionChange([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object range);

    /// <summary>
    /// Unlike SheetSelectionChange, the sheet here is marshaled as an IDispatch pointer. The cancel
    /// flag is [In, Out]: it arrives with the caller's value, and whatever the handler leaves in
    /// it, for example true after cancel = true, is copied back when the method returns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1559)]
    void SheetBeforeDoubleClick([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object range, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// This has the same parameter shape and marshaling as SheetBeforeDoubleClick. Only DispId 1560
    /// versus 1559 tells the two apart, so swapping the numbers would swap which member each call
    /// reaches.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1560)]
    void SheetBeforeRightClick([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object range, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// The sheet, passed as IDispatch, is the only argument, and no value is handed back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1561)]
    void SheetActivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet);

    /// <summary>
    /// This mirrors SheetActivate on the next DispId, and keeping 1561 and 1562 distinct is what
    /// lets the sink tell the two calls apart.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1562)]
    void SheetDeactivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet);

    /// <summary>
    /// Only the sheet is passed, with no range, so this call does not tell the handler which cells
    /// were involved.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1563)]
    void SheetCalculate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet);

    /// <summary>
    /// The sheet comes as IDispatch and the range as a plain interface pointer. With no cancel
    /// flag, the handler can only observe the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1564)]
    void SheetChange([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object range);

    /// <summary>
    /// This has the same single-workbook shape as NewWorkbook and is told apart from it only by
    /// DispId 1567 versus 1565.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1567)]
    void WorkbookOpen([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    /// <summary>
    /// This takes the same one-workbook argument, reached through DispId 1568.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1568)]
    void WorkbookActivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1569)]
    void WorkbookDeactivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    /// <summary>
    /// The workbook is passed in only, and the [In, Out] cancel flag is the single value copied
    /// back to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1570)]
    void WorkbookBeforeClose([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// saveAsUI is [In] only, so a handler that assigns to it changes just its local copy. cancel
    /// is [In, Out], so of the three arguments only cancel carries a result back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1571)]
    void WorkbookBeforeSave([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] bool saveAsUI, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// This follows the WorkbookBeforeClose pattern: a workbook goes in, and the final value of the
    /// [In, Out] cancel flag is returned to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1572)]
    void WorkbookBeforePrint([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// Here the sheet is marshaled as a plain interface pointer rather than IDispatch, as in
    /// SheetSelectionChange. Either way the handler receives an object it must cast.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1573)]
    void WorkbookNewSheet([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object sheet);

    /// <summary>
    /// Install and uninstall take the same single workbook argument and differ only in DispId, 1574
    /// versus 1575.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1574)]
    void WorkbookAddinInstall([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1575)]
    void WorkbookAddinUninstall([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook);

    /// <summary>
    /// The three window events use DispIds 1554, 1556 and 1557, below the workbook block.
    /// Declaration order does not affect routing, because the source dispatches by number alone.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1554)]
    void WindowResize([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object window);

    /// <summary>
    /// Both the workbook and the window arrive as interface pointers, in that order, and neither is
    /// passed back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1556)]
    void WindowActivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object window);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1557)]
    void WindowDeactivate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object window);

    /// <summary>
    /// The sheet comes as IDispatch and the hyperlink as an interface pointer. There is no cancel
    /// flag, so nothing is returned to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(1854)]
    void SheetFollowHyperlink([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object hyperlink);

    /// <summary>
    /// target is typed object and arrives as a COM wrapper, so the handler must find out its
    /// concrete interface itself.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(2157)]
    void SheetPivotTableUpdate([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sheet, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object target);

    /// <summary>
    /// The close and open connection events take the same workbook-and-target pair and are
    /// separated only by DispIds 2160 and 2161.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(2160)]
    void WorkbookPivotTableCloseConnection([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object target);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(2161)]
    void WorkbookPivotTableOpenConnection([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object target);

    /// <summary>
    /// syncEventType is an OBDELIXSyncEventType enum. Enums cross the boundary as their underlying
    /// integer, so a value the enum does not name still arrives and casts without error.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(67825)]
    void WorkbookSync([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] global::ObroVik.MSO.OBDELIXSyncEventType syncEventType);

    /// <summary>
    /// The url is marshaled from a BSTR into a managed string, and isRefresh is input only. Of the
    /// five parameters, cancel is the only one copied back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(67826)]
    void WorkbookBeforeXmlImport([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object map, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string url, [global::System.Runtime.InteropServices.In] bool isRefresh, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// This after-import call has no url and no cancel flag. result is an ADXxlXmlImportResult enum
    /// received by value, so the handler can only read it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(67827)]
    void WorkbookAfterXmlImport([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object map, [global::System.Runtime.InteropServices.In] bool isRefresh, [global::System.Runtime.InteropServices.In] global::ObroVik.MSO.ADXxlXmlImportResult result);

    /// <summary>
    /// This matches WorkbookBeforeXmlImport without the isRefresh flag: workbook, map, url from a
    /// BSTR, and an [In, Out] cancel as the only value copied back.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(67828)]
    void WorkbookBeforeXmlExport([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object map, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string url, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref bool cancel);

    /// <summary>
    /// This pairs with WorkbookBeforeXmlExport through the adjacent DispIds 67828 and 67829. result
    /// is an ADXxlXmlExportResult enum, a different type from the import result, and is received by
    /// value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Runtime.InteropServices.DispId(67829)]
    void WorkbookAfterXmlExport([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object workbook, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object map, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string url, [global::System.Runtime.InteropServices.In] global::ObroVik.MSO.ADXxlXmlExportResult result);
}
