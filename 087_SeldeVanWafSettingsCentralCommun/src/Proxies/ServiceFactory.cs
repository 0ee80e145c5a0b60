/*
 * Builds each service wrapper with a fresh BasicHttpBinding read from the binding configuration
 * named in the application settings.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Proxies
{
    internal class ServiceFactory: IServiceFactory
    {
        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
        {
            return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(CreateBasicHttpBinding());
        }

        public IService<Torronix.NAMS.AC.Services.Interface.IESWService> GetESWService()
        {
            return new Service<Torronix.NAMS.AC.Services.Interface.IESWService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Probes the binding without creating a service: any exception, such as one for a missing
        /// or invalid binding configuration, yields false instead of propagating.
        /// </summary>
        public bool CanCreateBinding()
        {
            try
            {
                CreateBasicHttpBinding();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every call returns a new binding instance, so services built by this factory do not
        /// share one.
        /// </summary>
        private Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding(Settings.CentralCommunicationSettings.Properties.Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
