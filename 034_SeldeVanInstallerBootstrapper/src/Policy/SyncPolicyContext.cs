/*
 * Passes each ShouldSyncExecute call to the ISyncPolicy given at construction. The chosen policy
 * keeps its own state across calls.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    public class SyncPolicyContext
    {
        private ISyncPolicy syncPolicy;

        public SyncPolicyContext(ISyncPolicy syncPolicy)
        {
            this.syncPolicy = syncPolicy;
        }
        public bool ShouldSyncExecute(string packageID)
        {
            return this.syncPolicy.ShouldSyncExecute(packageID);
        }
    }
}
