/*
 * Creates connectivity services, and each of them reuses the security service proxy factory passed
 * to this factory's constructor.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Connectivity;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Connectivity
{
    internal class ConnectivityServiceFactory : IConnectivityServiceFactory
    {
        #region Instance Fields

        private readonly ISecurityServiceProxyFactory securityServiceProxyFactory;

        #endregion Instance Fields

        #region Init

        public ConnectivityServiceFactory(ISecurityServiceProxyFactory securityServiceProxyFactory)
        {
            // Rejecting null here makes the error appear when the factory is wired up; otherwise
            // ConnectivityService would throw the same ArgumentNullException on the first Create.
            if (securityServiceProxyFactory == null) throw new ArgumentNullException("securityServiceProxyFactory");
            this.securityServiceProxyFactory = securityServiceProxyFactory;
        }

        #endregion Init

        #region IConnectivityServiceFactory Members

        public IConnectivityService Create()
        {
            // Every call yields a new service, and none is cached.
            return new ConnectivityService(this.securityServiceProxyFactory);
        }

        #endregion
    }
}
