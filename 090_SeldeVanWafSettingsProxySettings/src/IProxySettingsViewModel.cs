/*
 * What the proxy settings control and the central communication settings page ask of the proxy
 * settings view model: the settings commands (apply, cancel, outcome) and the edited values.
 */
using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.ProxySettings
{
	public interface IProxySettingsViewModel : ISettingsViewModel
	{
		bool IsProxyAuthenticationEnabled { get; set; }

		string Username { get; set; }

		string Password { get; set; }
	} // IProxySettingsViewModel
} // namespace
