/*
 * Declares a wider explorer sink whose first eight members reuse IExplorerEvents' DispIds 61441 to
 * 61448, so the same numbers reach the same-named members in either interface. It adds window-size
 * and item members numbered from 64014 to 64020.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("0006300F-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExplorerEvents_10
{
    /// <summary>
    /// Most members return int, which the dispatch call hands back to the source as the call's
    /// result value. The three item members at the end return void and report nothing that way.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(61441)]
    int Activate();

    [global::System.Runtime.InteropServices.DispId(61442)]
    int FolderSwitch();

    [global::System.Runtime.InteropServices.DispId(61443)]
    int BeforeFolderSwitch(object newFolder, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(61444)]
    int ViewSwitch();

    [global::System.Runtime.InteropServices.DispId(61445)]
    int BeforeViewSwitch(object newView, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(61446)]
    int Deactivate();

    [global::System.Runtime.InteropServices.DispId(61447)]
    int SelectionChange();

    [global::System.Runtime.InteropServices.DispId(61448)]
    int Close();

    [global::System.Runtime.InteropServices.DispId(64017)]
    int BeforeMaximize(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(64018)]
    int BeforeMinimize(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(64019)]
    int BeforeMove(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(64020)]
    int BeforeSize(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(64014)]
    void BeforeItemCopy(ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(64015)]
    void BeforeItemCut(ref bool cancel);

    /// <summary>
    /// clipboardContent and folder are untyped COM objects passed in ahead of cancel, which is the
    /// only value copied back.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(64016)]
    void BeforeItemPaste(object clipboardContent, object folder, ref bool cancel);
}
