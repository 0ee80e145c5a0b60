/*
 * Update outcomes: success, already up to date, partial, failure.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal enum Result
    {
        Success,
        AlreadyUpToDate,
        Partial,
        Failure,
    }
}
