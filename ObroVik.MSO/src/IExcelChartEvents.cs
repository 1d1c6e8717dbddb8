/*
 * Declares a dispatch-only sink for chart events; the source calls each member by DispId and
 * passes mouse state, element identifiers and series indexes as plain ints. No member here carries
 * PreserveSig or MarshalAs. The cancel parameters are bare ref bool, which still copies the
 * handler's value back to the caller.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("0002440F-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExcelChartEvents
{
    [global::System.Runtime.InteropServices.DispId(304)]
    void Activate();

    [global::System.Runtime.InteropServices.DispId(1530)]
    void Deactivate();

    [global::System.Runtime.InteropServices.DispId(256)]
    void Resize();

    /// <summary>
    /// button, shift, x and y are raw integers passed through unchanged, and this interface gives
    /// them no units or ranges. MouseUp and MouseMove share the same four-int layout.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1531)]
    void MouseDown([global::System.Runtime.InteropServices.In] int button, [global::System.Runtime.InteropServices.In] int shift, [global::System.Runtime.InteropServices.In] int x, [global::System.Runtime.InteropServices.In] int y);

    [global::System.Runtime.InteropServices.DispId(1532)]
    void MouseUp([global::System.Runtime.InteropServices.In] int button, [global::System.Runtime.InteropServices.In] int shift, [global::System.Runtime.InteropServices.In] int x, [global::System.Runtime.InteropServices.In] int y);

    [global::System.Runtime.InteropServices.DispId(1533)]
    void MouseMove([global::System.Runtime.InteropServices.In] int button, [global::System.Runtime.InteropServices.In] int shift, [global::System.Runtime.InteropServices.In] int x, [global::System.Runtime.InteropServices.In] int y);

    [global::System.Runtime.InteropServices.DispId(1534)]
    void BeforeRightClick(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(1535)]
    void DragPlot();

    [global::System.Runtime.InteropServices.DispId(1536)]
    void DragOver();

    /// <summary>
    /// elementID, arg1 and arg2 come before cancel in the same order as Select's three arguments.
    /// Only cancel travels back to the caller.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1537)]
    void BeforeDoubleClick([global::System.Runtime.InteropServices.In] int elementID, [global::System.Runtime.InteropServices.In] int arg1, [global::System.Runtime.InteropServices.In] int arg2, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(235)]
    void Select([global::System.Runtime.InteropServices.In] int elementID, [global::System.Runtime.InteropServices.In] int arg1, [global::System.Runtime.InteropServices.In] int arg2);

    [global::System.Runtime.InteropServices.DispId(1538)]
    void SeriesChange([global::System.Runtime.InteropServices.In] int seriesIndex, [global::System.Runtime.InteropServices.In] int pointIndex);

    [global::System.Runtime.InteropServices.DispId(279)]
    void Calculate();
}
