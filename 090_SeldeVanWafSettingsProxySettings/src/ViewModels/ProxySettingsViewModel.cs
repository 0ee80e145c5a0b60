/*
 * The proxy settings page's view model: the edited values live in the model; apply and cancel come
 * from SettingsViewModelBase.
 */
using SeldeVan.Waf.Settings.Common;
using SeldeVan.Waf.Settings.ProxySettings.Models;

namespace SeldeVan.Waf.Settings.ProxySettings.ViewModels
{
	public class ProxySettingsViewModel : SettingsViewModelBase, IProxySettingsViewModel
	{
		public ProxySettingsViewModel()
			: this(new ProxySettingsModel())
		{
		}

		public ProxySettingsViewModel(IProxySettingsModel model)
			: base(model)
		{
		}

		private IProxySettingsModel ProxySettingsModel
		{
			get { return (IProxySettingsModel)Model; }
		}

		public bool IsProxyAuthenticationEnabled
		{
			get { return ProxySettingsModel.IsProxyAuthenticationEnabled; }
			set
			{
				ProxySettingsModel.IsProxyAuthenticationEnabled = value;
				RaisePropertyChanged(() => IsProxyAuthenticationEnabled);
			}
		}

		public string Username
		{
			get { return ProxySettingsModel.Username; }
			set
			{
				ProxySettingsModel.Username = value;
				RaisePropertyChanged(() => Username);
			}
		}

		public string Password
		{
			get { return ProxySettingsModel.Password; }
			set
			{
				ProxySettingsModel.Password = value;
				RaisePropertyChanged(() => Password);
			}
		}

		protected override bool CanApplyChanges()
		{
			return true;
		}
	} // ProxySettingsViewModel
} // namespace
