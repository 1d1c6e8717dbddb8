/*
 * Declares a one-member dispatch sink through which the source passes an inspector object, typed
 * object, to NewInspector; nothing is returned.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00063079-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IInspectorsEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void NewInspector(object inspector);
}
