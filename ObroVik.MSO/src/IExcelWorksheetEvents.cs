/*
 * Declares the dispatch-only sink for per-sheet events, where every argument is a bare object or
 * ref bool with no marshaling attributes. The DispIds 304, 1530, 279, 1534 and 1537 are the same
 * numbers the chart sink uses for its like-named members.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00024411-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExcelWorksheetEvents
{
    [global::System.Runtime.InteropServices.DispId(1543)]
    void SelectionChange(object target);

    /// <summary>
    /// cancel is a plain ref bool, so whatever value the handler leaves in it is copied back when
    /// the method returns.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1537)]
    void BeforeDoubleClick(object target, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(1534)]
    void BeforeRightClick(object target, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(304)]
    void Activate();

    [global::System.Runtime.InteropServices.DispId(1530)]
    void Deactivate();

    [global::System.Runtime.InteropServices.DispId(279)]
    void Calculate();

    [global::System.Runtime.InteropServices.DispId(1545)]
    void Change(object target);

    [global::System.Runtime.InteropServices.DispId(1470)]
    void FollowHyperlink(object target);

    [global::System.Runtime.InteropServices.DispId(2156)]
    void PivotTableUpdate(object target);
}
