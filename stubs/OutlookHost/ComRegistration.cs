// Stand-in Outlook: COM registration, the part that regasm (and Outlook's own setup) does. Mono has
// no COM registration services, so the keys go to its file-backed registry here: Outlook's class
// (Outlook.Application), by which add-ins see that Outlook is installed, and the add-in's class
// under its class id and ProgID; then the class's [ComRegisterFunction] method is called, as
// regasm calls it. Unregistering calls the [ComUnregisterFunction] method, then removes the
// add-in's keys.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace OutlookHost
{
	public static class ComRegistration
	{
		public const string OutlookProgId = "Outlook.Application";
		public static readonly Guid OutlookClsid = new Guid("0006F03A-0000-0000-C000-000000000046");

		/// <summary>
		/// Registers Outlook's class and the add-in class with the ProgID from an assembly file.
		/// </summary>
		public static void Register(string assemblyFile, string progId)
		{
			Type type = AddinClass(assemblyFile, progId);
			WriteClass(OutlookProgId, OutlookClsid, "Microsoft Outlook", "LocalServer32", typeof(ComRegistration).Assembly.Location).Close();
			using (RegistryKey server = WriteClass(progId, type.GUID, type.FullName, "InprocServer32", "mscoree.dll"))
			{
				server.SetValue("ThreadingModel", "Both");
				server.SetValue("Class", type.FullName);
				server.SetValue("Assembly", type.Assembly.FullName);
				server.SetValue("RuntimeVersion", type.Assembly.ImageRuntimeVersion);
				server.SetValue("CodeBase", new Uri(type.Assembly.Location).AbsoluteUri);
			}
			CallFunction(type, typeof(ComRegisterFunctionAttribute));
		}

		/// <summary>
		/// Unregisters the add-in class with the ProgID from an assembly file.
		/// </summary>
		public static void Unregister(string assemblyFile, string progId)
		{
			Type type = AddinClass(assemblyFile, progId);
			CallFunction(type, typeof(ComUnregisterFunctionAttribute));
			Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B").ToUpperInvariant(), false);
			Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
		}

		private static Type AddinClass(string assemblyFile, string progId)
		{
			Type type = COMAddIns.FindClass(new Assembly[] { Assembly.LoadFrom(assemblyFile) }, progId);
			if (type == null)
				throw new ArgumentException("No class in " + assemblyFile + " has the ProgID " + progId + ".");
			return type;
		}

		/// <summary>
		/// HKCR\{ProgID}\CLSID and HKCR\CLSID\{class id} with its ProgID; returns the server key.
		/// </summary>
		private static RegistryKey WriteClass(string progId, Guid clsid, string name, string serverKind, string server)
		{
			string id = clsid.ToString("B").ToUpperInvariant();
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
			{
				key.SetValue("", name);
				using (RegistryKey classId = key.CreateSubKey("CLSID"))
					classId.SetValue("", id);
			}
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + id))
			{
				key.SetValue("", name);
				using (RegistryKey progIdKey = key.CreateSubKey("ProgId"))
					progIdKey.SetValue("", progId);
				RegistryKey serverKey = key.CreateSubKey(serverKind);
				serverKey.SetValue("", server);
				return serverKey;
			}
		}

		/// <summary>
		/// Calls the static method with the attribute of the class, else of the nearest base class
		/// that has one, with the class being registered.
		/// </summary>
		private static void CallFunction(Type type, Type attribute)
		{
			for (Type current = type; current != null; current = current.BaseType)
				foreach (MethodInfo method in current.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (method.IsDefined(attribute, false))
					{
						method.Invoke(null, new object[] { type });
						return;
					}
		}
	}
}
