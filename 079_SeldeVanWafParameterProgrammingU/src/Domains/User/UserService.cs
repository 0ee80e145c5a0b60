/*
 * Builds a user profile from two remote proxies: the security proxy supplies the current user id,
 * and the user proxy supplies the client, dealer, languages and unit system for that id. Each
 * query creates a fresh proxy from its factory and closes it in a finally block, so the proxy is
 * closed whether the call returns or throws. GetUserProfile opens the user proxy first. The nested
 * GetCurrentUserId then opens and closes its own security proxy before the user proxy is queried.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.User
{
    class UserService: IUserService
    {
        private readonly IUserServiceProxyFactory userServiceProxyFactory;
        private readonly ISecurityServiceProxyFactory securityServiceProxyFactory;

        /// <summary>
        /// Both factories are checked here, so later Create calls in this class never run on a null
        /// factory.
        /// </summary>
        public UserService(IUserServiceProxyFactory userServiceProxyFactory, ISecurityServiceProxyFactory securityServiceProxyFactory)
        {
            if (userServiceProxyFactory == null)
            {
                throw new ArgumentNullException(nameof(userServiceProxyFactory));
            }
            if (securityServiceProxyFactory == null)
            {
                throw new ArgumentNullException(nameof(securityServiceProxyFactory));
            }

            this.userServiceProxyFactory = userServiceProxyFactory;
            this.securityServiceProxyFactory = securityServiceProxyFactory;
        }

        private string GetCurrentUserId()
        {
            ISecurityServiceProxy proxy = securityServiceProxyFactory.Create();
            try
            {
                return proxy.GetCurrentUserId();
            }
            finally
            {
                proxy.Close();
            }
        }

        public IUserProfile GetUserProfile()
        {
            IUserServiceProxy proxy = userServiceProxyFactory.Create();
            try
            {
                // The id is fetched first because the language and unit-system queries take it as
                // an argument.
                string userId = GetCurrentUserId();
                // Only the exact string "US" maps to UnitSystem.US. Any other reply, such as "us",
                // "Metric" or null, falls back to Metric.
                var userProfile = new UserProfile
                {
                    UserId = userId,
                    ClientId = proxy.GetClientId(),
                    DealerId = proxy.GetDealerId(),
                    PrimaryLanguage = proxy.GetPrimaryLanguage(userId),
                    SecondaryLanguage = proxy.GetSecondaryLanguage(userId),
                    UnitSystem = proxy.GetUnitSystem(userId) == "US" ? UnitSystem.US : UnitSystem.Metric
                };

                return userProfile;
            }
            finally
            {
                proxy.Close();
            }
        }
    }
}
