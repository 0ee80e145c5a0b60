/*
 * Same latch as the normal user policy, keyed on the core and RMI content packages: it returns
 * true once, on the call that completes the pair.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    using HelperClasses;

    public class SyncPolicyRMIUser : ISyncPolicy
    {
        private bool coreInstalled;
        private bool rmiContentInstalled;
        private bool haveSynced;

        public bool ShouldSyncExecute(string packageInstalled)
        {
            if (packageInstalled == Constants.TechToolCorePackageId)
            {
                this.coreInstalled = true;
            }

            if (packageInstalled == Constants.RMIContentPackageID)
            {
                this.rmiContentInstalled = true;
            }

            // A later core or RMI id returns false, because haveSynced stays set for the life of
            // the instance.
            if (this.coreInstalled && this.rmiContentInstalled && !this.haveSynced)
            {
                this.haveSynced = true;
                return true;
            }
            return false;
        }
    }
}
