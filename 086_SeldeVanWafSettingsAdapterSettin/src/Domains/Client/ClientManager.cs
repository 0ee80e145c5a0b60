/*
 * Fetches the workstation's client ID from a local client service when it is first read and caches
 * it until Refresh clears it. The service proxy is created lazily and dropped by AdditionalSetup,
 * and one shared instance is reached through Instance.
 */
using System.Runtime.CompilerServices;
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Client
{
    internal class ClientManager : DomainManager, IClientManager
    {
        private IService<IClientService> clientService;

        private static ClientManager instance;

        /// <summary>
        /// Holds client ID obtained from service
        /// </summary>
        internal string clientId;

        internal IService<IClientService> ClientService
        {
            get
            {
                if (clientService == null)
                {
                    this.clientService = ServiceFactory.GetService<IClientService>();
                }

                return this.clientService;
            }
        }

        public static ClientManager Instance
        {
            get
            {
                if (instance == null)
                {
                    ClientManager.instance = new ClientManager();
                }

                return instance;
            }
        }

        public string ClientId
        {
            get
            {
                // The ID is cached after the first lookup, including the "000000" fallback, until
                // Refresh sets it back to null.
                if (clientId == null)
                {
                    clientId = GetClientId();
                }

                return clientId;
            }
        }
        
        protected ClientManager()
        {}

        public override void Refresh()
        {
            clientId = null;
            this.RaisePropertyChanged(string.Empty);
        }

        protected override void AdditionalSetup()
        {
            // Only the proxy is reset here; an ID that is already cached stays until Refresh.
            clientService = null;
        }

        private string GetClientId()
        {
            // When no proxy can be obtained, "000000" is returned in place of a real ID.
            if (ClientService != null)
            { 
                ClientInfoRequest request = new ClientInfoRequest();
                ClientInfoResponse clientResponse = this.ClientService.Proxy.GetClient(request);
                // The response is converted to a Client entity, and its Id is the value that gets
                // cached.
                return ((SybeNia.Common.Entities.Client)clientResponse).Id;
            }

            return "000000";
        }   
    }
}
