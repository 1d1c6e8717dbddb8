/*
 * Declares a dispatch sink for folder-collection events. FolderAdd and FolderChange each deliver
 * the folder as an untyped COM object, while FolderRemove takes no argument, so that call does not
 * identify the folder.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00063076-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IFoldersEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void FolderAdd(object folder);

    [global::System.Runtime.InteropServices.DispId(61442)]
    void FolderChange(object folder);

    [global::System.Runtime.InteropServices.DispId(61443)]
    void FolderRemove();
}
