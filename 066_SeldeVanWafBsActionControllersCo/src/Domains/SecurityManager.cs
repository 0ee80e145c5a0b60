/*
 * Queries the security service for three independent facts and caches each on first read: whether
 * the client is online and connected to the VCN, whether the login mode is online, and the current
 * user id. Each property has its own initialized flag, so reading one does not trigger calls for
 * the others. Refresh clears all three flags, so the next read of each queries again. Failures are
 * traced and turned into false or null, and that fallback is cached like a real answer.
 */
using System;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BsActionControllers.Common.Proxies;

namespace SeldeVan.Waf.BsActionControllers.Common.Domains
{
    internal class SecurityManager : DomainManagerBase
    {
        private IService<ISecurityService> securityService;
        private static SecurityManager instance;

        /// <summary>
        /// Flags are kept apart from the values because false and null are valid cached results.
        /// </summary>
        private bool isConnectedToVcnInitialized;
        private bool isConnectedToVcn;
        private bool isLoggedInOnlineInitialized;
        private bool isLoggedInOnline;
        private bool isCurrentUserInitialized;
        private string currentUser;

        protected IService<ISecurityService> SecurityService
        {
            get { return securityService ?? (securityService = ServiceFactory.GetService<ISecurityService>()); }
        }

        public static SecurityManager Instance
        {
            get { return instance ?? (instance = new SecurityManager()); }
        }

        public bool IsConnectedToVcn
        {
            get
            {
                if (!isConnectedToVcnInitialized)
                {
                    isConnectedToVcn = CheckIfConnectedToVcn();
                    isConnectedToVcnInitialized = true;
                }

                return isConnectedToVcn;
            }
        }

        public bool IsLoggedInOnline
        {
            get
            {
                if (!isLoggedInOnlineInitialized)
                {
                    isLoggedInOnline = CheckIfLoggedInOnline();
                    isLoggedInOnlineInitialized = true;
                }

                return isLoggedInOnline;
            }
        }

        public string CurrentUser
        {
            get
            {
                if (!isCurrentUserInitialized)
                {
                    currentUser = GetCurrentUser();
                    isCurrentUserInitialized = true;
                }

                return currentUser;
            }
        }


        protected SecurityManager()
        {
        }

        public override void SetServiceFactory(IServiceFactory factory)
        {
            // Clearing the proxy makes the next SecurityService read ask the newly set factory.
            this.securityService = null;
            base.SetServiceFactory(factory);
        }

        public override void Refresh()
        {
            this.isConnectedToVcnInitialized = false;
            this.isLoggedInOnlineInitialized = false;
            this.isCurrentUserInitialized = false;
        }

        private bool CheckIfConnectedToVcn()
        {
            try
            {
                OnlineAndConnectedRequest request = new OnlineAndConnectedRequest();
                OnlineAndConnectedResponse response = this.SecurityService.Proxy.IsOnlineAndConnected(request);
                // Returns the service's combined online-and-connected answer; a null response
                // falls through to false.
                if (response != null) return response.IsOnlineAndConnected;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return false;
        }

        private bool CheckIfLoggedInOnline()
        {
            try
            {
                LoginModeRequest request = new LoginModeRequest();
                LoginModeResponse response = this.SecurityService.Proxy.GetCurrentLoginMode(request);
                // True only when the reported mode is exactly LoginMode.Online; any other mode
                // gives false.
                if (response != null) return (response.LoginMode == LoginMode.Online);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return false;
        }

        private string GetCurrentUser()
        {
            try
            {
                UserIdRequest request = new UserIdRequest();
                UserIdResponse response = this.SecurityService.Proxy.GetCurrentUserId(request);
                // The user id is returned exactly as the service gives it.
                if (response != null) return response.UserId;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            // Null here stands for both a null response and a failed call, and CurrentUser caches
            // it until Refresh.
            return null;
        }
    }
}
