/*
 * Five stages valued 0 to 4 in declared order; an unset value reads NotStarted.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum FilterReadoutProgress
    {
        NotStarted,
        HiPrioReadout,
        LowPrioReadout,
        LevelReadout,
        Completed
    }
}
