/*
 * Extends the inspector sink with four Before members that reuse IExplorerEvents_10's DispIds
 * 64017 to 64020. Every member returns int, which goes back to the source as the dispatch result,
 * and the Before members also copy their cancel flag back.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("0006302A-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IInspectorEvents_10
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    int Activate();

    [global::System.Runtime.InteropServices.DispId(61446)]
    int Deactivate();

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
}
