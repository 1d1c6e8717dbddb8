/*
 * Declares a dispatch sink for item-collection events. ItemAdd and ItemChange each receive the
 * item as an untyped COM object, while ItemRemove takes no argument, so that call does not tell
 * the handler which item was involved.
 */
namespace ObroVik.MSO;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComVisible(false)]
[global::System.Runtime.InteropServices.Guid("00063077-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IFolderItemsEvents
{
    [global::System.Runtime.InteropServices.DispId(61441)]
    void ItemAdd(object item);

    [global::System.Runtime.InteropServices.DispId(61442)]
    void ItemChange(object item);

    [global::System.Runtime.InteropServices.DispId(61443)]
    void ItemRemove();
}
