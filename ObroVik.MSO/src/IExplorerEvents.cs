/*
 * Declares a dispatch-only sink for explorer events whose members are numbered consecutively from
 * 61441 to 61448. Only the two Before members pass anything back, through their ref bool cancel.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("0006304F-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExplorerEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void Activate();

    [global::System.Runtime.InteropServices.DispId(61442)]
    void FolderSwitch();

    /// <summary>
    /// newFolder arrives as an untyped COM object the handler must cast, and cancel is copied back
    /// when the method returns.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(61443)]
    void BeforeFolderSwitch(object newFolder, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(61444)]
    void ViewSwitch();

    [global::System.Runtime.InteropServices.DispId(61445)]
    void BeforeViewSwitch(object newView, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(61446)]
    void Deactivate();

    [global::System.Runtime.InteropServices.DispId(61447)]
    void SelectionChange();

    [global::System.Runtime.InteropServices.DispId(61448)]
    void Close();
}
