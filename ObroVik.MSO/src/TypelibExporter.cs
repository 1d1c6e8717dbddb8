// Exports an assembly's type library to a .tlb file beside it, for the installer to register.
namespace ObroVik.MSO
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Diagnostics;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Converts an assembly to a type library with TypeLibConverter and saves it as TLBName. An
	/// assembly it references is resolved to its registered type library, or exported the same
	/// way when none is registered.
	/// </summary>
	internal class TypelibExporter : ITypeLibExporterNotifySink
	{
		#region ICreateTypeLib
		/// <summary>
		/// The writable side of the converted type library. Only SaveAllChanges is called; the
		/// methods before it keep its place in the vtable.
		/// </summary>
		[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid(Consts.CreateITypeLibID)]
		private interface ICreateTypeLib
		{
			void CreateTypeInfo([MarshalAs(UnmanagedType.LPWStr)] string szName, int tkind, out IntPtr ppCTInfo);
			void SetName([MarshalAs(UnmanagedType.LPWStr)] string szName);
			void SetVersion(short wMajorVerNum, short wMinorVerNum);
			void SetGuid(ref Guid guid);
			void SetDocString([MarshalAs(UnmanagedType.LPWStr)] string szDoc);
			void SetHelpFileName([MarshalAs(UnmanagedType.LPWStr)] string szHelpFileName);
			void SetHelpContext(int dwHelpContext);
			void SetLcid(int lcid);
			void SetLibFlags(uint uLibFlags);
			void SaveAllChanges();
		}
		#endregion

		[DllImport("oleaut32.dll", PreserveSig = true)]
		private static extern int LoadRegTypeLib(ref Guid rguid, short wVerMajor, short wVerMinor, int lcid, out UCOMITypeLib pptlib);

		private string tlbName = string.Empty;

		/// <summary>
		/// The full path of the last exported type library; empty before the first export.
		/// </summary>
		public string TLBName
		{
			get
			{
				return tlbName;
			}
		}

		/// <summary>
		/// Writes the type library of assembly to a .tlb file of the same name in its folder and
		/// returns it.
		/// </summary>
		public UCOMITypeLib ExportAssembly(Assembly assembly)
		{
			tlbName = Path.ChangeExtension(assembly.Location, ".tlb");
			TypeLibConverter converter = new TypeLibConverter();
			object typeLib = converter.ConvertAssemblyToTypeLib(assembly, tlbName, TypeLibExporterFlags.None, this);
			((ICreateTypeLib)typeLib).SaveAllChanges();
			return (UCOMITypeLib)typeLib;
		}

		void ITypeLibExporterNotifySink.ReportEvent(ExporterEventKind eventKind, int eventCode, string eventMsg)
		{
			Trace.WriteLine(eventMsg, eventKind.ToString());
		}

		object ITypeLibExporterNotifySink.ResolveRef(Assembly assembly)
		{
			Guid libID = Marshal.GetTypeLibGuidForAssembly(assembly);
			int major, minor;
			Marshal.GetTypeLibVersionForAssembly(assembly, out major, out minor);
			UCOMITypeLib typeLib;
			if (LoadRegTypeLib(ref libID, (short)major, (short)minor, 0, out typeLib) == 0)
				return typeLib;
			return new TypelibExporter().ExportAssembly(assembly);
		}
	}
}
