// Stand-in Outlook: the program. It opens the mailbox of its data file in an explorer window,
// loads the add-in (the class with the given ProgID in the add-in's assembly; there is no COM to
// look it up), starts it and runs until Outlook quits. Every explorer and inspector that opens
// gets a window.
//
//   mono OutlookHost.exe [--addin <assembly>] [--progid <ProgID>] [--data <mailbox file>]
//   mono OutlookHost.exe --register | --unregister [--addin <assembly>] [--progid <ProgID>]
//
// --register and --unregister only (un)register the add-in as COM registration does
// (ComRegistration) and exit.
//
// The settings AddinPath, ProgId and DataFile (OutlookHost.exe.config) give the same. By default
// the add-in is OutSmart.dll beside this program or in 003_OutSmart/bin above it, its ProgID is
// OutSmart.AddinModule, and the mailbox is OutlookHost.xml beside this program.
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace OutlookHost
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			string addin = Setting(args, "addin", "AddinPath");
			string progId = Setting(args, "progid", "ProgId") ?? "OutSmart.AddinModule";
			string data = Setting(args, "data", "DataFile") ?? Path.Combine(directory, "OutlookHost.xml");
			if (addin == null)
				addin = FindAddin(directory, "OutSmart.dll");
			bool register = Array.IndexOf(args, "--register") >= 0;
			if (register || Array.IndexOf(args, "--unregister") >= 0)
			{
				if (addin == null)
				{
					Console.Error.WriteLine("OutlookHost: the add-in assembly was not found; give it with --addin.");
					return 1;
				}
				if (register)
					ComRegistration.Register(addin, progId);
				else
					ComRegistration.Unregister(addin, progId);
				return 0;
			}

			Application.EnableVisualStyles();
			OutlookApplication outlook = new OutlookApplication(data);
			outlook.Explorers.Opened += delegate(object sender, WindowEventArgs e) { new ExplorerForm((Explorer)e.Window).Show(); };
			outlook.Inspectors.Opened += delegate(object sender, WindowEventArgs e) { new InspectorForm((Inspector)e.Window).Show(); };
			outlook.Explorers.Add(outlook.Session.GetDefaultFolder(6));
			try
			{
				if (addin == null)
					throw new FileNotFoundException("The add-in assembly was not found; give it with --addin.");
				outlook.COMAddIns.Load(addin, progId);
			}
			catch (Exception e)
			{
				// Outlook starts without an add-in it cannot load.
				Console.Error.WriteLine("OutlookHost: the add-in " + progId + " could not be loaded: " + e.Message);
			}
			ApplicationContext context = new ApplicationContext();
			outlook.Exited += delegate { context.ExitThread(); };
			outlook.Start();
			Application.Run(context);
			return 0;
		}

		/// <summary>
		/// A value from the command line (--name value), else from the program's settings.
		/// </summary>
		private static string Setting(string[] args, string name, string setting)
		{
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--" + name)
					return args[i + 1];
			return ConfigurationManager.AppSettings[setting];
		}

		/// <summary>
		/// The add-in beside the program, else the newest build of it in 003_OutSmart/bin in a
		/// folder above the program.
		/// </summary>
		private static string FindAddin(string directory, string fileName)
		{
			if (File.Exists(Path.Combine(directory, fileName)))
				return Path.Combine(directory, fileName);
			for (DirectoryInfo folder = new DirectoryInfo(directory); folder != null; folder = folder.Parent)
			{
				string bin = Path.Combine(Path.Combine(folder.FullName, "003_OutSmart"), "bin");
				if (!Directory.Exists(bin))
					continue;
				string newest = null;
				foreach (string file in Directory.GetFiles(bin, fileName, SearchOption.AllDirectories))
					if (newest == null || File.GetLastWriteTimeUtc(file) > File.GetLastWriteTimeUtc(newest))
						newest = file;
				if (newest != null)
					return newest;
			}
			return null;
		}
	}
}
