/*
 * Decides when to trigger a single synchronization for a developer user. It is fed one installed
 * package id per call.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    using HelperClasses;

    public class SyncPolicyDeveloperUser : ISyncPolicy
    {
        private bool coreInstalled;
        private bool normalContentInstalled;
        private bool developerContentInstalled;
        private bool haveSynced;

        public bool ShouldSyncExecute(string packageInstalled)
        {
            // The flags are sticky, so packages may finish in any order, and unrelated ids leave
            // the state untouched.
            if (packageInstalled == Constants.TechToolCorePackageId)
            {
                this.coreInstalled = true;
            }

            if (packageInstalled == Constants.NormalContentPackageID)
            {
                this.normalContentInstalled = true;
            }

            if (packageInstalled == Constants.DeveloperContentPackageID)
            {
                this.developerContentInstalled = true;
            }
            //Core , normal content and developer content all are installed but sync has not happened
            if (this.coreInstalled && this.normalContentInstalled && this.developerContentInstalled && !this.haveSynced)
            {
                this.haveSynced = true;
                return true;
            }

            return false;
        }
    }
}
