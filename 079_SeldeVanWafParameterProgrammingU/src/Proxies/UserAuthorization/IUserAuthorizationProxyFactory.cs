/*
 * Factory contract whose Create call yields a user authorization proxy.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    internal interface IUserAuthorizationProxyFactory
    {
        IUserAuthorizationProxy Create();
    }
}
