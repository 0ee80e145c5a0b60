using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.InformationLinkService.Services;

namespace SeldeVan.Waf.Settings.PersonalSettings.Proxies
{
    /// <summary>
    /// Creates the service clients, each with a basic http binding, at the addresses the local broker gives.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        public IService<IUserDataService> GetUserDataService()
        {
            return new Service<IUserDataService>(CreateBinding());
        }

        public IService<IPartnerDataService> GetPartnerDataService()
        {
            return new Service<IPartnerDataService>(CreateBinding());
        }

        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBinding());
        }

        public IService<IInformationLinkService> GetInformationLinkService()
        {
            return new Service<IInformationLinkService>(CreateBinding());
        }

        public IService<IUpdateUserDataService> GetUpdateUserDataService()
        {
            return new Service<IUpdateUserDataService>(CreateBinding());
        }

        /// <summary>
        /// Whether the services can be reached: the local broker gives an address for them.
        /// </summary>
        public bool CanCreateBinding()
        {
            try
            {
                return ClientEndpointHelper.GetEndpointAddress(typeof(IUserDataService).FullName, CreateBinding()) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private Binding CreateBinding()
        {
            return new BasicHttpBinding();
        }
    }
}
