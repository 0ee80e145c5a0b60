/*
 * Two readout authorization kinds; Automatic is first, hence the default.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.UserDomain.Common
{
    public enum ReadoutAthorization
    {
        Automatic,
        Manual
    }
}
