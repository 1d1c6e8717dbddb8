// Stand-in Outlook: the program. It opens the mailbox of its data file in an explorer window,
// loads the add-in (the class with the given ProgID in the add-in's assembly; there is no COM to
// look it up), starts it and runs until Outlook quits. Every explorer and inspector that opens
// gets a window.
//
//   mono OutlookHost.exe [--addin <assembly>] [--progid <ProgID>] [--data <mailbox file>]
//   mono OutlookHost.exe --register | --unregister [--addin <assembly>] [--progid <ProgID>]
//
// --register and --unregister only (un)register the add-in as COM registration does
// (ComRegistration) and exit. By default the add-in is OutSmart.dll beside this program, its
// ProgID is OutSmart.AddinModule, and the mailbox is OutlookHost.xml beside this program.
using System;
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
			string addin = Argument(args, "addin") ?? Path.Combine(directory, "OutSmart.dll");
			string progId = Argument(args, "progid") ?? "OutSmart.AddinModule";
			string data = Argument(args, "data") ?? Path.Combine(directory, "OutlookHost.xml");
			bool register = Array.IndexOf(args, "--register") >= 0;
			if (register || Array.IndexOf(args, "--unregister") >= 0)
			{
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
		/// The value given on the command line as --name value, or null.
		/// </summary>
		private static string Argument(string[] args, string name)
		{
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--" + name)
					return args[i + 1];
			return null;
		}
	}
}
