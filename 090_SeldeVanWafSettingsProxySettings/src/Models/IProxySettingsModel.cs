using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.ProxySettings.Models
{
	public interface IProxySettingsModel : ISettingsModel
	{
		bool IsProxyAuthenticationEnabled { get; set; }

		string Username { get; set; }

		string Password { get; set; }
	} // IProxySettingsModel
} // namespace
