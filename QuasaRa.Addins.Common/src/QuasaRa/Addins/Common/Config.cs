namespace QuasaRa.Addins.Common
{
	using System;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// The per-user settings of the QuasaRa add-ins, kept in QuasaRa/Settings.xml in the user's
	/// application data folder: the saved login (e-mail address, encrypted password) and WsUrl,
	/// the address of the QuasaRa web service, e.g.
	/// &lt;QuasaRa&gt;&lt;WsUrl&gt;http://127.0.0.1:5080/SCWebService/SCWebService.asmx&lt;/WsUrl&gt;&lt;/QuasaRa&gt;.
	/// A setting that is not there reads as "", and WsUrl as the web service proxy's own default.
	/// </summary>
	public class Config
	{
		private const string DEFAULT_WS_URL = "http://localhost/SCWebService/SCWebService.asmx";

		private XmlDocument settings = new XmlDocument();

		public Config()
		{
			if (File.Exists(SettingsFile))
			{
				settings.Load(SettingsFile);
			}
			else
			{
				settings.AppendChild(settings.CreateElement("QuasaRa"));
			}
		}

		private static string SettingsFile
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuasaRa"), "Settings.xml");
			}
		}

		public string EmailAddress
		{
			get
			{
				return GetSetting("EmailAddress", "");
			}
		}

		/// <summary>
		/// The saved password, encrypted with EncDec.
		/// </summary>
		public string Password
		{
			get
			{
				return GetSetting("Password", "");
			}
		}

		/// <summary>
		/// The web service address; a new value is saved with the next SetConfig.
		/// </summary>
		public string WsUrl
		{
			get
			{
				return GetSetting("WsUrl", DEFAULT_WS_URL);
			}
			set
			{
				SetSetting("WsUrl", value);
			}
		}

		/// <summary>
		/// Saves the login (the password already encrypted) and the flag given with it; the other
		/// settings are kept.
		/// </summary>
		public void SetConfig(string emailAddress, string encryptedPassword, int flag)
		{
			SetSetting("EmailAddress", emailAddress);
			SetSetting("Password", encryptedPassword);
			SetSetting("Flag", flag.ToString());
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			settings.Save(SettingsFile);
		}

		private string GetSetting(string name, string defaultValue)
		{
			XmlElement element = settings.DocumentElement[name];
			if (element == null || element.InnerText.Length == 0)
			{
				return defaultValue;
			}
			return element.InnerText;
		}

		private void SetSetting(string name, string value)
		{
			XmlElement element = settings.DocumentElement[name];
			if (element == null)
			{
				element = settings.CreateElement(name);
				settings.DocumentElement.AppendChild(element);
			}
			element.InnerText = value;
		}
	}
}
