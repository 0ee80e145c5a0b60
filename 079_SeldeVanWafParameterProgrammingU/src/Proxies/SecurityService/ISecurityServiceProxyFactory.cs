/*
 * Factory contract whose Create call yields a security service proxy.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService
{
    internal interface ISecurityServiceProxyFactory
    {
        ISecurityServiceProxy Create();
    }
}
