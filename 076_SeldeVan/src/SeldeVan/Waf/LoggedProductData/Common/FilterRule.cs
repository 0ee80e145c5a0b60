/*
 * Three rule sets valued 0 to 2; an unset value reads as US13.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum FilterRule
    {
        US13,
        US14,
        EURO6
    }
}
