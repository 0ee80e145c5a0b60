/*
 * Three modes valued 0 to 2; an unset value defaults to Priority.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum ReadoutType
    {
        Priority,
        Full,
        Selected
    }
}
