/*
 * Six kinds valued 0 to 5; an unset value reads as NotDefined.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum FilterType
    {
        NotDefined,
        HiPrioritized,
        LowPrioritized,
        Include,
        Exclude,
        Mandatory
    }
}
