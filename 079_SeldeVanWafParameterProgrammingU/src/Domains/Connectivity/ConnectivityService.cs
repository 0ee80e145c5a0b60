/*
 * Answers whether the application is online and connected by asking the security service. It gets
 * a proxy from the factory passed to the constructor and returns that proxy's answer unchanged.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Connectivity
{
    internal sealed class ConnectivityService : IConnectivityService
    {
        #region instance fields

        private readonly ISecurityServiceProxyFactory securityServiceProxyFactory;

        #endregion instance fields

        #region Init

        public ConnectivityService(ISecurityServiceProxyFactory securityServiceProxyFactory)
        {
            if (securityServiceProxyFactory == null) throw new ArgumentNullException("securityServiceProxyFactory");
            this.securityServiceProxyFactory = securityServiceProxyFactory;
        }

        #endregion Init

        #region IConnectivityService Members

        public bool IsOnlineAndConnected()
        {
            // A proxy is requested on every call and no result is stored, so each query goes
            // through a newly created proxy.
            var proxy = this.securityServiceProxyFactory.Create();
            var isOnlineAndConnected = proxy.IsOnlineAndConnected();

            return isOnlineAndConnected;
        }

        #endregion
    }
}
