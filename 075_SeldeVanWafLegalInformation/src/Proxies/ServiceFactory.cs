using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LegalInformation.Properties;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.LegalInformation.Proxies
{
    /// <summary>
    /// The ServiceFactory creates the server side services.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceFactory"/> class.
        /// </summary>
        public ServiceFactory()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the security service.
        /// </summary>
        /// <returns>An instance of the <see cref="ISecurityService"/> service.</returns>
        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        public IService<IPartnerDataService> GetPartnerDataService()
        {
            return new Service<IPartnerDataService>(CreateBasicHttpBinding());
        }

        public IService<IUserDataService> GetUserDataService()
        {
            return new Service<IUserDataService>(CreateBasicHttpBinding());
        }

        #endregion
        
        private Binding CreateBasicHttpBinding()
        {
            var settings = Settings.Default;
            return new BasicHttpBinding(settings.BasicHttpBindingConfiguration);
        }
    }
}
