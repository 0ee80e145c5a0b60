/*
 * Two states where Open is 0, so an unset value reads Open.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum SessionStatus
    {
        Open,
        Closed
    }
}
