// The assembly cache interfaces and structures GACInstall passes to Fusion.dll.
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The global assembly cache. Its methods are called through the vtable, so they stay in this
	/// order; each returns an HRESULT.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid(Consts.AssemblyCacheID)]
	internal interface IAssemblyCache
	{
		/// <summary>
		/// pulDisposition tells whether the assembly was removed, is still in use or still has
		/// other references.
		/// </summary>
		[PreserveSig]
		int UninstallAssembly(int dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName, IntPtr pRefData, out uint pulDisposition);

		/// <summary>
		/// pAsmInfo points to an ASSEMBLY_INFO whose cbAssemblyInfo is set; dwFlags 2 asks for the
		/// size as well. A failing result means the assembly is not in the cache.
		/// </summary>
		[PreserveSig]
		int QueryAssemblyInfo(int dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName, IntPtr pAsmInfo);

		[PreserveSig]
		int CreateAssemblyCacheItem(int dwFlags, IntPtr pvReserved, out IntPtr ppAsmItem, [MarshalAs(UnmanagedType.LPWStr)] string pszAssemblyName);

		[PreserveSig]
		int CreateAssemblyScavenger([MarshalAs(UnmanagedType.IUnknown)] out object ppAsmScavenger);

		/// <summary>
		/// dwFlags 1 replaces an installed copy when the new file version is the same or later.
		/// pRefData points to a FUSION_INSTALL_REFERENCE that records who installed the assembly.
		/// </summary>
		[PreserveSig]
		int InstallAssembly(int dwFlags, [MarshalAs(UnmanagedType.LPWStr)] string pszManifestFilePath, IntPtr pRefData);
	}

	/// <summary>
	/// A parsed assembly name. GACInstall only hands it from CreateAssemblyNameObject to
	/// CreateInstallReferenceEnum and calls none of its methods.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid(Consts.AssemblyNameID)]
	internal interface IAssemblyName
	{
	}

	/// <summary>
	/// One install reference: the scheme (a FUSION_REFCOUNT_* guid), the identifier within that
	/// scheme and a free text.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct FUSION_INSTALL_REFERENCE
	{
		public uint cbSize;
		public int dwFlags;
		public Guid guidScheme;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string szIdentifier;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string szNonCannonicalData;
	}

	/// <summary>
	/// What QueryAssemblyInfo reports about an installed assembly. With no path buffer given, only
	/// the flags and size are filled in.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct ASSEMBLY_INFO
	{
		public uint cbAssemblyInfo;
		public uint dwAssemblyFlags;
		public ulong uliAssemblySizeInKB;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pszCurrentAssemblyPathBuf;
		public uint cchBuf;
	}
}
