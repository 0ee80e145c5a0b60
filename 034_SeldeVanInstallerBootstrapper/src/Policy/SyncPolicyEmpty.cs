/*
 * Policy that never requests a synchronization, whatever package id it is given.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    public class SyncPolicyEmpty : ISyncPolicy
    {
        public bool ShouldSyncExecute(string packageInstalled)
        {
            return false;
        }
    }
}
