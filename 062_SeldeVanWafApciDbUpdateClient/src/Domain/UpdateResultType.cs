/*
 * Result kinds; any unknown service value maps to Failure.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public enum UpdateResultType
    {
        UpdateSuccess,
        AlreadyUpToDate,
        PartlyUpdated,
        Failure
    }
}
