/*
 * Declares two internal IUnknown-based interfaces for walking install references.
 * GetNextInstallReferenceItem yields an IInstallReferenceItem, whose GetReference then yields a
 * raw pointer to its data.
 */
namespace ObroVik.MSO;

/// <summary>
/// InterfaceIsIUnknown means methods are called by vtable slot, right after the three IUnknown
/// methods. Declaration order must therefore match the native interface, and adding or moving a
/// member shifts every later slot.
/// </summary>
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("56B1A988-7C0C-4AA2-8639-C3EB5A90226F")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
internal interface IInstallReferenceEnum
{
    /// <summary>
    /// PreserveSig returns the HRESULT as the int instead of throwing an exception, so the caller
    /// has to check it; a negative value signals failure.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    int GetNextInstallReferenceItem([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IInstallReferenceItem ppRefItem, int dwFlags, nint pvReserved);
}

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("582DAC66-E678-449F-ABA6-6FAAEC8A9394")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
internal interface IInstallReferenceItem
{
    /// <summary>
    /// ppRefData is a bare native pointer, and this declaration gives no layout for the data it
    /// points to, so reading it needs explicit marshaling.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    int GetReference(out nint ppRefData, uint dwFlags, nint pvReserved);
}
