/*
 * Builds a fresh security service proxy on each Create call; the returned proxy owns its own
 * channel helper and releases it through its Close method.
 */
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.Properties;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService
{
    /// <summary>
    ///     Contains logic to create a <see cref="SecurityServiceProxy" />.
    /// </summary>
    internal sealed class SecurityServiceProxyFactory : ISecurityServiceProxyFactory
    {
        /// <inheritdoc />
        public ISecurityServiceProxy Create()
        {
            // The settings value names a basicHttpBinding entry in the application configuration,
            // so endpoint details such as timeouts and security come from there.
            BasicHttpBinding binding = new BasicHttpBinding(Settings.Default.SecurityServiceBindingConfigurationName);
            IService<ISecurityService> securityService = new Service<ISecurityService>(binding);
            return new SecurityServiceProxy(securityService);
        }
    }
}
