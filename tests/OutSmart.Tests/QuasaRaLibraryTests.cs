// The QuasaRa library's saved login: what the login form saves after a successful login, read back
// by a later Config and decrypted as QuasaRaManager.Login does, with the service address kept. The
// settings go to a temporary application data folder (Mono takes it from XDG_CONFIG_HOME); the
// collection keeps this test from running beside the others that use the settings.
using System;
using System.IO;
using QuasaRa.Addins.Common;
using Xunit;

namespace OutSmart.Tests
{
	[Collection("QuasaRa service")]
	public class QuasaRaLibraryTests : IDisposable
	{
		// The key that XtraFormLogin encrypts with and QuasaRaManager.Login decrypts with
		private const string ConfigKey = "YOUR_CONFIG_KEY";

		private readonly string appData = Path.Combine(Path.GetTempPath(), "OutSmart.Tests.Config." + Guid.NewGuid().ToString("N"));
		private readonly string savedAppData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		public QuasaRaLibraryTests()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedAppData);
			if (Directory.Exists(appData))
			{
				Directory.Delete(appData, true);
			}
		}

		[Fact]
		public void Saved_login_is_read_back_by_a_later_Config_and_keeps_the_service_address()
		{
			string url = "http://127.0.0.1:1/SCWebService/SCWebService.asmx";
			Directory.CreateDirectory(Path.Combine(appData, "QuasaRa"));
			File.WriteAllText(Path.Combine(appData, "QuasaRa", "Settings.xml"), "<QuasaRa><WsUrl>" + url + "</WsUrl></QuasaRa>");

			Config first = new Config();
			Assert.Equal("", first.EmailAddress);
			Assert.Equal("", EncDec.Decrypt(first.Password, ConfigKey));

			first.SetConfig("anna.berg@example.com", EncDec.Encrypt("secret1", ConfigKey), 1);

			Config later = new Config();
			Assert.Equal("anna.berg@example.com", later.EmailAddress);
			Assert.NotEqual("secret1", later.Password);
			Assert.Equal("secret1", EncDec.Decrypt(later.Password, ConfigKey));
			Assert.Equal(url, later.WsUrl);
		}
	}
}
