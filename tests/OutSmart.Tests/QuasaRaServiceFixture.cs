// Starts the QuasaRa web service stand-in (stubs/QuasaRaService, built with the solution) on a free
// loopback port for the tests of the "QuasaRa service" collection, points the add-ins' setting WsUrl
// at it (in a settings file of a temporary application data folder: Mono takes that folder from
// XDG_CONFIG_HOME) and stops it at the end. The service runs on a copy of its data file, which a test
// may change and put back. QuasaRaManager reads WsUrl once, in its static constructor, so every test
// that reaches QuasaRaManager or Config belongs to this collection.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace OutSmart.Tests
{
	[CollectionDefinition("QuasaRa service")]
	public class QuasaRaServiceCollection : ICollectionFixture<QuasaRaServiceFixture>
	{
	}

	public class QuasaRaServiceFixture : IDisposable
	{
		private readonly Process service;
		private readonly string appData = Path.Combine(Path.GetTempPath(), "OutSmart.Tests." + Process.GetCurrentProcess().Id);
		private readonly StringBuilder output = new StringBuilder();

		public QuasaRaServiceFixture()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();

			string serviceDll = FindServiceDll();
			Directory.CreateDirectory(appData);
			DataFile = Path.Combine(appData, "QuasaRaData.xml");
			File.Copy(Path.Combine(Path.GetDirectoryName(serviceDll), "QuasaRaData.xml"), DataFile);
			ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
				"\"" + serviceDll + "\" --urls http://127.0.0.1:" + port + " --data \"" + DataFile + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			service = Process.Start(start);
			service.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			service.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			service.BeginOutputReadLine();
			service.BeginErrorReadLine();
			WaitUntilListening(port);

			Url = "http://127.0.0.1:" + port + "/SCWebService/SCWebService.asmx";
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuasaRa");
			Directory.CreateDirectory(settings);
			File.WriteAllText(Path.Combine(settings, "Settings.xml"), "<QuasaRa><WsUrl>" + Url + "</WsUrl></QuasaRa>");
		}

		/// <summary>
		/// The service's address, as the add-ins' setting holds it.
		/// </summary>
		public string Url { get; private set; }

		/// <summary>
		/// The service's copy of its data file; the service reads its system constants from it on each request.
		/// </summary>
		public string DataFile { get; private set; }

		public void Dispose()
		{
			if (!service.HasExited)
			{
				service.Kill();
				service.WaitForExit(10000);
			}
			Directory.Delete(appData, true);
		}

		/// <summary>
		/// The newest QuasaRaService.dll under stubs/QuasaRaService/bin of the tree that holds the tests.
		/// </summary>
		private static string FindServiceDll()
		{
			foreach (string from in new string[] { Path.GetDirectoryName(typeof(QuasaRaServiceFixture).Assembly.Location), Environment.CurrentDirectory })
			{
				for (DirectoryInfo dir = new DirectoryInfo(from); dir != null; dir = dir.Parent)
				{
					string bin = Path.Combine(dir.FullName, "stubs", "QuasaRaService", "bin");
					if (Directory.Exists(bin))
					{
						FileInfo dll = new DirectoryInfo(bin).GetFiles("QuasaRaService.dll", SearchOption.AllDirectories)
							.OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
						if (dll != null)
						{
							return dll.FullName;
						}
					}
				}
			}
			throw new FileNotFoundException("QuasaRaService.dll not found: build OutSmart.sln first.");
		}

		private void WaitUntilListening(int port)
		{
			for (int i = 0; i < 300; i++)
			{
				if (service.HasExited)
				{
					break;
				}
				try
				{
					using (TcpClient client = new TcpClient())
					{
						client.Connect(IPAddress.Loopback, port);
						return;
					}
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			lock (output)
			{
				throw new InvalidOperationException("The QuasaRa service did not start:\n" + output);
			}
		}
	}
}
