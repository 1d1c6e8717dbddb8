// Registering OutSmart as COM registration does: the stand-in Outlook's registration (regasm's
// part, stubs/OutlookHost/ComRegistration.cs) calls AddinModule.AddinRegister / AddinUnregister,
// which write and remove the add-in's key under Outlook's AddIns in the current user's registry
// (file-backed under Mono).
using System.Linq;
using Microsoft.Win32;
using OutlookHost;
using Xunit;

namespace OutSmart.Tests
{
	[Collection("QuasaRa service")]
	public class RegistrationTests
	{
		/// <summary>
		/// The add-in's registration keys under any Office application: the add-in registers by
		/// its ShimProgID, OutSmartShim.Proxy.
		/// </summary>
		private static RegistryKey[] AddinKeys()
		{
			using (RegistryKey office = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office"))
			{
				if (office == null)
				{
					return new RegistryKey[0];
				}
				return office.GetSubKeyNames().Select(app => office.OpenSubKey(app + @"\AddIns\OutSmartShim.Proxy")).Where(key => key != null).ToArray();
			}
		}

		[Fact]
		public void Register_writes_the_Outlook_add_in_key_and_unregister_removes_it()
		{
			string assembly = typeof(AddinModule).Assembly.Location;

			ComRegistration.Register(assembly, OutlookFixture.ProgId);

			RegistryKey key = AddinKeys().Single();
			Assert.Equal("OutSmart", key.GetValue("FriendlyName"));
			Assert.Equal(0, key.GetValue("CommandLineSafe"));
			Assert.Equal("Startup", key.GetValue("OBDELIXStartMode"));
			Assert.Equal(3, key.GetValue("LoadBehavior"));
			key.Close();

			ComRegistration.Unregister(assembly, OutlookFixture.ProgId);

			Assert.Empty(AddinKeys());
		}
	}
}
