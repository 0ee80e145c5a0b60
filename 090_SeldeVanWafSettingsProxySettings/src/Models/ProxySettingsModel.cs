/*
 * Keeps the proxy authentication settings in the file named by Settings.ProxySettingsLocation, in
 * the form the network layer reads it (ProxyServerHelper.AuthenticationSettings, user name and
 * password Base64 encoded as ProxyServerHelper.Decrypt expects). The values are loaded from the
 * file; ApplyChanges writes them back and Cancel reloads the stored ones.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.Common.Helpers;

namespace SeldeVan.Waf.Settings.ProxySettings.Models
{
	public class ProxySettingsModel : IProxySettingsModel
	{
		private readonly string location;

		public ProxySettingsModel()
			: this(FolderHelper.ExpandEnvironmentVariables(Properties.Settings.Default.ProxySettingsLocation))
		{
		}

		public ProxySettingsModel(string location)
		{
			if (string.IsNullOrEmpty(location)) throw new ArgumentNullException("location");

			this.location = location;
			Load();
		}

		public bool IsProxyAuthenticationEnabled { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public bool ApplyChanges()
		{
			var settings = new ProxyServerHelper.AuthenticationSettings
			{
				IsEnabled = IsProxyAuthenticationEnabled,
				Username = Encrypt(Username),
				Password = Encrypt(Password)
			};

			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(location));
				using (var writer = new StreamWriter(location, false, Encoding.UTF8))
				{
					new XmlSerializer(typeof(ProxyServerHelper.AuthenticationSettings)).Serialize(writer, settings);
				}
				return true;
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex, "Could not write the proxy settings to " + location);
				return false;
			}
		}

		public void Cancel()
		{
			Load();
		}

		private void Load()
		{
			IsProxyAuthenticationEnabled = false;
			Username = string.Empty;
			Password = string.Empty;

			if (!File.Exists(location)) return;

			try
			{
				using (XmlReader reader = new XmlTextReader(location) { DtdProcessing = DtdProcessing.Prohibit })
				{
					var settings = new XmlSerializer(typeof(ProxyServerHelper.AuthenticationSettings)).Deserialize(reader) as ProxyServerHelper.AuthenticationSettings;
					if (settings != null)
					{
						IsProxyAuthenticationEnabled = settings.IsEnabled;
						Username = ProxyServerHelper.Decrypt(settings.Username) ?? string.Empty;
						Password = ProxyServerHelper.Decrypt(settings.Password) ?? string.Empty;
					}
				}
			}
			catch (InvalidOperationException ex)
			{
				Tracer.TraceException(ex, "The proxy settings file " + location + " has an incorrect format.");
			}
			catch (FormatException ex)
			{
				Tracer.TraceException(ex);
			}
		}

		private static string Encrypt(string text)
		{
			return string.IsNullOrEmpty(text) ? text : Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}
	} // ProxySettingsModel
} // namespace
