/*
 * Install stages: in progress and finished.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal enum InstallStep
    {
        InstallInProgress,
        InstallFinished
    }
}
