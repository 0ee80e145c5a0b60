/*
 * Factory contract whose Create call yields a user service proxy.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService
{
    internal interface IUserServiceProxyFactory
    {
        IUserServiceProxy Create();
    }
}
