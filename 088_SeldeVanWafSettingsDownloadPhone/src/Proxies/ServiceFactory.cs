using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Waf.Settings.DownloadPhonebook.Properties;
using SybeNiaWcfServiceLibrary;
using Torronix.NAMS.AC.Services.Interface;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Proxies
{
	/// <summary>
	/// Factory that creates new service instances.
	/// </summary>
	class ServiceFactory : IServiceFactory
	{
		/// <summary>
		/// Create an instance of the Security service.
		/// </summary>
		public IService<ISecurityService> GetSecurityService()
		{
			return new Service<ISecurityService>(this.CreateBasicHttpBinding());
		}

		/// <summary>
		/// Create an instance of the PartnerData service.
		/// </summary>
		public IService<IPartnerDataService> GetPartnerDataService()
		{
			return new Service<IPartnerDataService>(this.CreateBasicHttpBinding());
		}

		/// <summary>
		/// Creates an instance of the IESWService
		/// </summary>
		public IService<IESWService> GetESWService()
		{
			return new Service<IESWService>(this.CreateBasicHttpBinding());
		}

		/// <summary>
		/// Is it possible to create a Binding using the current configuration.
		/// </summary>
		public bool CanCreateBinding()
		{
			try
			{
				this.CreateBasicHttpBinding();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Create a binding using configuration file connection settings.
		/// </summary>
		private Binding CreateBasicHttpBinding()
		{
			return new BasicHttpBinding(Properties.Settings.Default.BasicHttpBindingConfiguration);
		}
	}
}
