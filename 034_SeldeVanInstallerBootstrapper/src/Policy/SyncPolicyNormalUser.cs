/*
 * Records the core and normal content package ids as they arrive. It returns true only on the call
 * where both have been seen, once per instance.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    using HelperClasses;

    public class SyncPolicyNormalUser : ISyncPolicy
    {
        private bool coreInstalled;
        private bool normalContentInstalled;
        private bool haveSynced;

        public bool ShouldSyncExecute(string packageInstalled)
        {
            if (packageInstalled == Constants.TechToolCorePackageId)
            {
                this.coreInstalled = true;
            }
            if (packageInstalled == Constants.NormalContentPackageID)
            {
                this.normalContentInstalled = true;
            }
            // haveSynced latches, so repeating either id afterwards returns false.
            if (this.coreInstalled && this.normalContentInstalled && !this.haveSynced)
            {
                this.haveSynced = true;
                return true;
            }
            return false;
        }
    }
}
