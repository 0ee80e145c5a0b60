using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService
{
    /// <summary>
    ///     Represents the proxy class for the <see cref="ISecurityService" />.
    /// </summary>
    internal sealed class SecurityServiceProxy : ISecurityServiceProxy
    {
        private readonly IService<ISecurityService> securityService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SecurityServiceProxy" /> class with default values.
        /// </summary>
        /// <param name="securityService">The security server service.</param>
        public SecurityServiceProxy(IService<ISecurityService> securityService)
        {
            this.securityService = securityService;
        }

        /// <inheritdoc />
        public string GetCurrentUserId()
        {
            UserIdRequest request = new UserIdRequest();

            return securityService.Proxy.GetCurrentUserId(request).UserId;
        }

        /// <inheritdoc />
        public bool IsOnlineAndConnected()
        {
            OnlineAndConnectedRequest request = new OnlineAndConnectedRequest();

            return securityService.Proxy.IsOnlineAndConnected(request).IsOnlineAndConnected;
        }

        /// <inheritdoc />
        public void Close()
        {
            securityService.Close();
        }
    }
}
