/*
 * Reads the signed-in user's ID from a security service and keeps it cached until a login or
 * logout callback arrives. One proxy makes plain requests, while a second, duplex named-pipe proxy
 * carries the callbacks into this object. Login and logout both go to Refresh, which clears the
 * cache and raises a change notification, so the next read of CurrentUser queries the service
 * again. If the callback channel faults, the proxy is closed, rebuilt and subscribed again.
 * AdditionalSetup drops both proxies and subscribes again.
 */
using System;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Security
{
    internal class SecurityManager : DomainManager, ISecurityManager, ISecurityServiceCallback
    {
        private IService<ISecurityService> securityService;
        internal IService<ISecurityService> SecurityService
        {
            get
            {
                if (securityService == null)
                {
                    this.securityService = ServiceFactory.GetService<ISecurityService>();
                }
                return this.securityService;
            }
        }

        private IService<ISecurityServiceExtended> securityServiceExtended;
        internal IService<ISecurityServiceExtended> SecurityServiceExtended
        {
            get
            {
                if (securityServiceExtended == null)
                {
                    // Wrapping this object in the InstanceContext is what routes the service's
                    // OnLogin and OnLogout callbacks to this instance.
                    System.ServiceModel.InstanceContext ctx = new System.ServiceModel.InstanceContext(this); 
                    securityServiceExtended = ServiceFactory.GetService<ISecurityServiceExtended>(ServiceBindingType.NetNamedPipe, Properties.Settings.Default.NetNamedPipeBindingConfiguration, ctx);
                }

                return this.securityServiceExtended;
            }
        }

        private static SecurityManager instance;
        public static SecurityManager Instance
        {
            get
            {
                if (instance == null)
                {
                    SecurityManager.instance = new SecurityManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// A null value means the user has not been fetched yet or was cleared by Refresh.
        /// </summary>
        internal string currentUser;
        public string CurrentUser
        {
            get
            {
                // If the service returns a null UserId, nothing is cached and every read queries
                // the service again.
                if (currentUser == null)
                {
                    currentUser = GetCurrentUser();
                }

                return currentUser;
            }
        }

        internal SecurityManager(IServiceFactory serviceFactory)
        {
            SetServiceFactory(serviceFactory);
            // A failed subscription is only traced, so construction always completes; CurrentUser
            // still works, but login and logout no longer refresh it.
            try { SubscribeToCallbacks(); }
            catch (System.Exception ex) { Tracer.TraceException(ex); }
            Tracer.TraceVerbose("SecurityManager is initialized.");
        }

        protected SecurityManager()
        {
            try { SubscribeToCallbacks(); }
            catch (System.Exception ex) { Tracer.TraceException(ex); }
            Tracer.TraceVerbose("SecurityManager is initialized.");
        }

        ~SecurityManager()
        {
            Tracer.TraceVerbose("SecurityManager is finalizing.");
            // Exceptions are swallowed here because an exception escaping a finalizer would end
            // the process.
            try { SecurityServiceExtended.Proxy.Unsubscribe(); } catch { }
        }

        public override void Refresh()
        {
            Tracer.TraceVerboseEntered();
            currentUser = null;
            // string.Empty follows the INotifyPropertyChanged convention for "all properties
            // changed", so bound views read CurrentUser again and trigger a new lookup.
            this.RaisePropertyChanged(string.Empty);
            Tracer.TraceVerboseLeaving();
        }

        #region ISecurityServiceCallback
        /// <summary>
        /// No action is taken on cookie or login-finished events; these bodies exist only to
        /// satisfy the callback interface.
        /// </summary>
        public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
        {}

        public void OnCookieTimeout()
        {}

        /// <summary>
        /// Login and logout only invalidate the cached user; the response content is not used.
        /// </summary>
        public void OnLogin(LoginCallbackResponse response)
        {
            this.Refresh();
        }

        public void OnLogout()
        {
            this.Refresh();
        }

        public void OnLoginFinished(LoginFinishedResult result)
        {}
        #endregion

        private void OnFaulted()
        {
            Tracer.TraceVerbose("SecurityService callback channel broke, restoring it...");
            try
            {
                // The handler is detached before Close so the broken proxy cannot call OnFaulted
                // again.
                SecurityServiceExtended.Faulted -= OnFaulted;
                SecurityServiceExtended.Close();
                // Clearing the field makes the SecurityServiceExtended getter build a fresh proxy
                // and InstanceContext inside SubscribeToCallbacks.
                this.securityServiceExtended = null;
                SubscribeToCallbacks();
            }
            catch (System.Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerbose("SecurityManager is initialized.");
        }

        protected override void AdditionalSetup()
        {
            // Both proxies are dropped so the next access builds them from the current
            // ServiceFactory.
            securityService = null;
            if (securityServiceExtended != null)
            {
                securityServiceExtended.Faulted -= OnFaulted;
                try { securityServiceExtended.Proxy.Unsubscribe(); }
                catch (System.Exception ex) { Tracer.TraceException(ex); }
                try { securityServiceExtended.Close(); }
                catch (System.Exception ex) { Tracer.TraceException(ex); }
            }
            securityServiceExtended = null;
            try { SubscribeToCallbacks(); }
            catch (System.Exception ex) { Tracer.TraceException(ex);}
            Tracer.TraceVerbose("SecurityManager is initialized.");
        }

        private string GetCurrentUser()
        {
            UserIdRequest request = new UserIdRequest();
            // This is a synchronous call; any exception reaches the caller of CurrentUser, and
            // nothing is cached.
            UserIdResponse response = this.SecurityService.Proxy.GetCurrentUserId(request);
            return response.UserId;
        }

        private void SubscribeToCallbacks()
        {
            Tracer.TraceVerboseEntered();

            // Reading the property creates the proxy on first use, so this check fails only when
            // the factory returns null.
            if (SecurityServiceExtended != null)
            {
                try
                {
                    bool success = SecurityServiceExtended.Proxy.Subscribe();
                    // When Subscribe returns false, Faulted is not hooked, so a later channel
                    // failure is not recovered automatically.
                    if (!success)
                    {
                        Tracer.TraceWarning("Not possible to register callbacks from SecurityService.");
                    }
                    else
                    {
                        Tracer.TraceVerbose("Successfully subscribed to callbacks from SecurityService.");
                        SecurityServiceExtended.Faulted += OnFaulted;
                    }
                }
                catch (System.ServiceModel.EndpointNotFoundException ex)
                {
                    // This exception usually means nothing is listening on the named pipe; it is
                    // traced and swallowed like any other failure.
                    Tracer.TraceError("No endpoint to SecurityServiceExtended - is the service running and correctly configured?");
                    Tracer.TraceWarning("Not possible to register callbacks from SecurityService.");
                    Tracer.TraceException(ex);
                }
                catch (System.Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
