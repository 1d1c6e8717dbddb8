namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;
	using System.Configuration.Install;

 
	/// <summary>
	/// Class that performs the installation of assemblies to the GAC
	/// </summary>
	internal class GACInstall
	{
		/// <summary>
		/// These are the Fusion reference scheme IDs; only the file path scheme is used below.
		/// </summary>
		static readonly Guid FUSION_REFCOUNT_UNINSTALL_SUBKEY_GUID	= new Guid("8cedc215-ac4b-488b-93c0-a50a49cb2fb8");
		static readonly Guid FUSION_REFCOUNT_FILEPATH_GUID		= new Guid("b02f9d65-fb77-4f7a-afa5-b391309f11c9");
		static readonly Guid FUSION_REFCOUNT_OPAQUE_STRING_GUID	= new Guid("2ec93463-b0c3-45e1-8364-327e96aea856");
		static readonly Guid FUSION_REFCOUNT_MSI_GUID			= new Guid("25df0fc1-7f97-4070-add7-4b13bbfd7f24");


		/// <summary>
		/// This returns an HRESULT; every caller treats 0 as success. The reserved argument is
		/// always passed as 0.
		/// </summary>
		[DllImport("Fusion.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		internal static extern Int32 CreateAssemblyCache([MarshalAs(UnmanagedType.Interface)]out IAssemblyCache ppAsmCache, UInt32 dwReserved);

		[DllImport("Fusion.dll", CharSet=CharSet.Auto, PreserveSig=true)]
		internal static extern int CreateAssemblyNameObject(
			[Out, MarshalAs(UnmanagedType.Interface)] out IAssemblyName ppAssemblyNameObj,
			[In, MarshalAs(UnmanagedType.LPWStr)] string szAssemblyName,
			UInt32 dwFlags, 
			IntPtr pvReserved);

		[DllImport("Fusion.dll", CharSet=CharSet.Auto, PreserveSig=true)]
		internal static extern int CreateInstallReferenceEnum(
			[Out, MarshalAs(UnmanagedType.Interface)] out IInstallReferenceEnum ppRefEnum,
			[In, MarshalAs(UnmanagedType.Interface)] IAssemblyName pName,
			UInt32 dwFlags, 
			IntPtr pvReserved);

		/// <summary>
		///This method installs an assembly to the global assembly cache (GAC).
		/// </summary>
		/// <param name="assembly">The path to the assembly to be installed</param>
		/// <param name="productName">The product reference name</param>
		/// <returns>The return value is an integer containing an error code</returns>
		internal static int AddAssemblyToCache(string assembly, string productName) 
		{
			IAssemblyCache assemblyCache = null;
			int hr = CreateAssemblyCache(out assemblyCache, 0);
			if (hr == 0) 
			{
				FUSION_INSTALL_REFERENCE fusionInstallReference = new FUSION_INSTALL_REFERENCE();
				// cbSize is the marshaled size of the struct, which is what the unmanaged side
				// reads.
				fusionInstallReference.cbSize = (uint)Marshal.SizeOf(fusionInstallReference);
				fusionInstallReference.dwFlags = 0;
				// Install and remove build the same scheme and identifier, so that a removal
				// matches the reference that the install added.
				fusionInstallReference.guidScheme = FUSION_REFCOUNT_FILEPATH_GUID ; 
				fusionInstallReference.szIdentifier  = productName;
				fusionInstallReference.szNonCannonicalData = "Add-in Express .NET Based Add-in" ; 
				// InstallAssembly takes a pointer, so the struct is copied to unmanaged memory.
				// DestroyStructure then frees the strings that StructureToPtr allocated, before
				// the block itself is freed.
				IntPtr fusionInstallReferencePtr = Marshal.AllocHGlobal((int)fusionInstallReference.cbSize);
				Marshal.StructureToPtr(fusionInstallReference, fusionInstallReferencePtr, false);
				hr = assemblyCache.InstallAssembly(1, assembly, fusionInstallReferencePtr);
				Marshal.DestroyStructure(fusionInstallReferencePtr, typeof(FUSION_INSTALL_REFERENCE));
				Marshal.FreeHGlobal(fusionInstallReferencePtr);
				Globals.ReleaseComObject(assemblyCache);
			}
			// The result is the failing HRESULT of CreateAssemblyCache or the result of
			// InstallAssembly; 0 means success.
			return hr; 
		}


		/// <summary>
		/// This method removes an assembly with a specified name from the global assembly cache (GAC)
		/// </summary>
		/// <param name="assembly">The name of the assembly to be uninstalled</param>
		/// <param name="productName">The product reference name</param>
		/// <returns>The return value is an integer containing an error code</returns>
		internal static int RemoveAssemblyFromCache(string assembly, string productName) 
		{
			IAssemblyCache assemblyCache = null;
			uint uDisposition;
			int hr = CreateAssemblyCache(out assemblyCache, 0);
			if (hr == 0) 
			{
				FUSION_INSTALL_REFERENCE fusionInstallReference = new FUSION_INSTALL_REFERENCE();
				fusionInstallReference.cbSize = (uint)Marshal.SizeOf(fusionInstallReference);
				fusionInstallReference.dwFlags = 0;
				fusionInstallReference.guidScheme = FUSION_REFCOUNT_FILEPATH_GUID;
				fusionInstallReference.szIdentifier  = productName;
				fusionInstallReference.szNonCannonicalData = "Add-in Express .NET Based Add-in";
				IntPtr fusionInstallReferencePtr = Marshal.AllocHGlobal((int)fusionInstallReference.cbSize);
				Marshal.StructureToPtr(fusionInstallReference, fusionInstallReferencePtr, false);
				// uDisposition is discarded; the caller sees only hr.
				hr = assemblyCache.UninstallAssembly(0, assembly, fusionInstallReferencePtr, out uDisposition);
				Marshal.DestroyStructure(fusionInstallReferencePtr, typeof(FUSION_INSTALL_REFERENCE));
				Marshal.FreeHGlobal(fusionInstallReferencePtr);
				Globals.ReleaseComObject(assemblyCache);
			}
			return hr; 
		}

		/// <summary>
		/// This method counts the install references of an assembly with a specified name in the global assembly cache (GAC)
		/// </summary>
		/// <param name="assembly">The name of the assembly</param>
		/// <returns>The number of references to an assembly with a specified name within the global assembly cache (GAC)</returns>
		internal static int GetReferenceCount(string assembly) 
		{
			// The result is also 0 when creating the cache, the name object or the enumerator
			// fails, so failure reads as no references.
			int RefCount = 0;
			IAssemblyCache assemblyCache = null;
			IAssemblyName assemblyName = null;
			IInstallReferenceItem installRefItem = null;
			IInstallReferenceEnum installRefEnum = null;

			int hr = CreateAssemblyCache(out assemblyCache, 0);
			if (hr == 0) 
			{
				// Here the assembly string is a display name, parsed into a name object.
				if (CreateAssemblyNameObject(out assemblyName, assembly, 1, IntPtr.Zero) == 0) 
				{
					if (CreateInstallReferenceEnum(out installRefEnum, assemblyName, 0, IntPtr.Zero)  == 0) 
					{
						// The loop stops at the first non-zero return, which covers both the end
						// of the list and an error.
						while(installRefEnum.GetNextInstallReferenceItem(out installRefItem, 0, IntPtr.Zero)  == 0) 						
						{
							RefCount++;
							// Each item is released as soon as it has been counted, so no item
							// outlives the loop.
							Globals.ReleaseComObject(installRefItem);
						}
						Globals.ReleaseComObject(installRefEnum);
					}
					Globals.ReleaseComObject(assemblyName);
				}
				Globals.ReleaseComObject(assemblyCache);
			}
			return RefCount; 
		}

		// Check wether the assembly is already installed into the cache
		internal static bool IsInstalled(string assembly) 
		{
			bool result = false;
			IAssemblyCache assemblyCache = null;
			int hr = CreateAssemblyCache(out assemblyCache, 0);
			if (hr == 0) 
			{
				ASSEMBLY_INFO ASsemblyInfo = new ASSEMBLY_INFO();
				// cbAssemblyInfo has to be set before the query. Only the return code is used; the
				// data written back is never read.
				ASsemblyInfo.cbAssemblyInfo = (uint)Marshal.SizeOf(typeof(ASSEMBLY_INFO));
				IntPtr ASsemblyInfoPtr = Marshal.AllocHGlobal((int)ASsemblyInfo.cbAssemblyInfo);
				Marshal.StructureToPtr(ASsemblyInfo, ASsemblyInfoPtr, false);
				// The result is true only on a 0 return; any failure, including failing to create
				// the cache, reads as not installed.
				if (assemblyCache.QueryAssemblyInfo(2, assembly, ASsemblyInfoPtr) == 0)
					result = true;
				Marshal.FreeHGlobal(ASsemblyInfoPtr);
				Globals.ReleaseComObject(assemblyCache);
			}
			return result;
		}
	}
}
