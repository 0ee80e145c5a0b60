/*
 * Lists the three transports that ServiceInitializerModule turns into a WCF binding.
 */
namespace SeldeVan.Waf.Initializers
{
    public enum BindingType
    {
        BasicHttpBinding = 0,
        NetNamedPipeBinding = 1,
        NetTcpBinding = 2,
    }
}
