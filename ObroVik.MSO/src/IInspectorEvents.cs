/*
 * Declares a three-member dispatch sink whose DispIds 61441, 61446 and 61448 are the same ones
 * IExplorerEvents uses for Activate, Deactivate and Close; no member takes arguments.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("0006307D-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IInspectorEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void Activate();

    [global::System.Runtime.InteropServices.DispId(61446)]
    void Deactivate();

    [global::System.Runtime.InteropServices.DispId(61448)]
    void Close();
}
