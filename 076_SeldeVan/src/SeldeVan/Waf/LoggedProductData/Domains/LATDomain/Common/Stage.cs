/*
 * Four stage values whose integers run from zero in order.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common
{
    public enum Stage
    {
        A,
        B,
        C,
        P
    }
}
