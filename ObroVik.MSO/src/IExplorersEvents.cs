/*
 * Declares a one-member dispatch sink through which the source passes an explorer object, typed
 * object, to NewExplorer; nothing is returned.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00063078-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IExplorersEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void NewExplorer(object explorer);
}
