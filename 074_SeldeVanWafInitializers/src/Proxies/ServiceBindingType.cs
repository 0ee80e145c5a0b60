/*
 * Lists the binding choices that IServiceFactory's ServiceBindingType overloads accept.
 */
namespace SeldeVan.Waf.Initializers.Proxies
{
    public enum ServiceBindingType
    {
        BasicHttp = 0,
        NetNamedPipe = 1,
        WSDualHttp = 2,
    }
}
