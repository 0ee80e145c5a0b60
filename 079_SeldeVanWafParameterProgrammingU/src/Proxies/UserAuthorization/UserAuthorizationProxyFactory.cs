/*
 * Each Create call builds a new UserAuthorizationProxy over a new UserAuthorizationWelvolio
 * instance, so proxies from one factory share no service object.
 */
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    /// <summary>
    ///     Represents a factory for <see cref="IUserAuthorizationProxy" />.
    /// </summary>
    internal sealed class UserAuthorizationProxyFactory : IUserAuthorizationProxyFactory
    {
        /// <inheritdoc />
        public IUserAuthorizationProxy Create()
        {
            return new UserAuthorizationProxy(new UserAuthorizationWelvolio());
        }
    }
}
