/*
 * Asks the security service for the current user id and reports whether the user is logged in. A
 * wrapper comes from the injected factory on each call and is closed in the finally block, so no
 * channel outlives a check.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

namespace SeldeVan.Waf.Login.Ui.Domains.NetworkDomain
{
    public class NetworkManager : INetworkManager
    {
        private readonly IServiceFactory serviceFactory;

        public NetworkManager(IServiceFactory serviceFactory)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            this.serviceFactory = serviceFactory;
        }

        public bool IsLoggedInToSecurityService()
        {
            Tracer.TraceVerboseEntered();
            var serviceWrapper = this.serviceFactory.GetCurrentUserId();
            try
            {
                var request = new UserIdRequest();
                var response = serviceWrapper.Proxy.GetCurrentUserId(request);
                // A null or empty id counts as not logged in. Any exception from the call is
                // traced and also gives false.
                return !String.IsNullOrEmpty(response.UserId);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return false;
            }
            finally
            {
                serviceWrapper.Close();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
