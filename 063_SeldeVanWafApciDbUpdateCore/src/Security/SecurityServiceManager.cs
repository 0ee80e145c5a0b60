/*
 * Wraps three calls to the security service, each sending an empty request through the proxy from
 * the ServiceManager base and returning a single field of the response; the calls are independent
 * and share nothing but that proxy.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Security
{
    internal class SecurityServiceManager : ServiceManager<ISecurityService>, ISecurityServiceManager
    {
        /// <summary>
        /// Unlike the report service manager, no binding type is passed here, so the base class
        /// decides the binding.
        /// </summary>
        public SecurityServiceManager(IServiceFactory factory) : base(factory)
        {
        }

        public bool IsOnlineAndConnected()
        {
            Tracer.TraceVerboseEntered();

            var request = new SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.OnlineAndConnectedRequest();
            SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.OnlineAndConnectedResponse
                onlineAndConnectedResponse
                = Service.Proxy.IsOnlineAndConnected(request);

            Tracer.TraceVerboseLeaving();
            return onlineAndConnectedResponse.IsOnlineAndConnected;
        }

        public string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();

            var request = new SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.UserIdRequest();
            SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.UserIdResponse userIdResponse
                = Service.Proxy.GetCurrentUserId(request);

            Tracer.TraceVerboseLeaving();
            // The user ID is returned exactly as received; UpdateReportManager uses it both for
            // the partner lookup and in the report.
            return userIdResponse.UserId;
        }

        public bool IsLoggedInOnline()
        {
            Tracer.TraceVerboseEntered();

            var loginModeRequest = new SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginModeRequest();
            SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginModeResponse loginModeResponse
                = Service.Proxy.GetCurrentLoginMode(loginModeRequest);

            Tracer.TraceVerboseLeaving();
            // True only for LoginMode.OnlineConnected; any other login mode gives false.
            return loginModeResponse.LoginMode == SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginMode.OnlineConnected;
        }
    }
}
