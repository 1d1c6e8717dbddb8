/*
 * Declares a dispatch sink with DispIds 1 to 12 covering web, page and window events. Every object
 * argument is untyped, and the ref bool parameters are the only path back to the caller.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("F5D15700-E9D8-11D1-B0DF-00C04FA30A8B")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IFrontPageApplicationEvents
{
    [global::System.Runtime.InteropServices.DispId(1)]
    void OnWebNew(object web);

    [global::System.Runtime.InteropServices.DispId(2)]
    void OnWebOpen(object web);

    [global::System.Runtime.InteropServices.DispId(3)]
    void OnWebClose(object web, ref bool cancel);

    /// <summary>
    /// destination is marshaled as a null-terminated UTF-16 string pointer (LPWStr) rather than a
    /// BSTR.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(4)]
    void OnBeforeWebPublish(object web, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string destination, ref bool cancel);

    /// <summary>
    /// success is by reference, so the handler can read it, and anything it writes is copied back.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    void OnAfterWebPublish(object web, ref bool success);

    [global::System.Runtime.InteropServices.DispId(6)]
    void OnPageNew(object pageWindow);

    [global::System.Runtime.InteropServices.DispId(7)]
    void OnPageOpen(object pageWindow);

    [global::System.Runtime.InteropServices.DispId(8)]
    void OnPageClose(object pageWindow, ref bool cancel);

    /// <summary>
    /// saveAsUI is ref here, unlike the [In]-only flag in the application save event, so a
    /// handler's change to it is copied back alongside cancel.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(9)]
    void OnBeforePageSave(object pageWindow, ref bool saveAsUI, ref bool cancel);

    [global::System.Runtime.InteropServices.DispId(10)]
    void OnAfterPageSave(object pageWindow, ref bool success);

    [global::System.Runtime.InteropServices.DispId(11)]
    void WindowActivate(object webWindow);

    [global::System.Runtime.InteropServices.DispId(12)]
    void WindowDeactivate(object webWindow);
}
