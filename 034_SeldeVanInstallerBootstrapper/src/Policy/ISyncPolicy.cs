/*
 * Decides, from an installed-package string, whether a sync step should run.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    public interface ISyncPolicy
    {
        bool ShouldSyncExecute (string packageInstalled);
    }
}
