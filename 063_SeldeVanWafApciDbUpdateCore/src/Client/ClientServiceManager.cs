/*
 * Asks the client service for the local client identifier by sending an empty ClientInfoRequest
 * and returning the Id from the reply.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Client
{
    using System;
    using SybeNiaWcfServiceLibrary;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Common;

    internal class ClientServiceManager : ServiceManager<IClientService>, IClientServiceManager, IDisposable
    {
        public ClientServiceManager(IServiceFactory factory)
            : base(factory)
        {
        }

        public string GetClientId()
        {
            Tracer.TraceVerboseEntered();

            var regRequest = new ClientInfoRequest();
            // If the proxy call throws, the leaving trace is skipped and the exception reaches the
            // caller.
            var regResponse = Service.Proxy.GetClient(regRequest);
            var clientid = regResponse.Id;

            Tracer.TraceVerboseLeaving();
            return clientid;
        }
    }
}
