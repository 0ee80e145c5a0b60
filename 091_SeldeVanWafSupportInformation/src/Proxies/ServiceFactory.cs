using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.SupportInformation.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        public ServiceFactory()
        {

        }

        /// <summary>
        /// Gets the security service.
        /// </summary>
        /// <returns></returns>
        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(this.CreateBasicHttpBinding());
        }
        /// <summary>
        /// Gets the partner data service.
        /// </summary>
        /// <returns></returns>
        public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
        {
            return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(this.CreateBasicHttpBinding());
        }
        /// <summary>
        /// Creates the basic HTTP binding
        /// </summary>
        /// <returns></returns>
        private Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding(Properties.Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
