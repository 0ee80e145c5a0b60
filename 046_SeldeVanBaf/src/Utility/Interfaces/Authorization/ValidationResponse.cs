/*
 * Carries three flags from validating a user and an installation: whether the user was found in
 * the user store, whether the installation is valid, and whether it has expired.
 */
namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
    public class ValidationResponse
	{
        private bool isFoundInUserStore;
        private bool isInstallationValid;
        private bool isInstallationExpired;

        /// <summary>
        /// Leaves all three flags false until the setters are used.
        /// </summary>
        public ValidationResponse()
        {
        }

        public ValidationResponse(bool isFoundInUserStore, bool isInstallationValid, bool isInstallationExpired)
        {
            this.isFoundInUserStore = isFoundInUserStore;
            this.isInstallationValid = isInstallationValid;
            this.isInstallationExpired = isInstallationExpired;
        }

        public bool IsFoundInUserStore
        {
            get { return isFoundInUserStore; }
            set { isFoundInUserStore = value; }
        }

        public bool IsInstallationValid
        {
            get { return isInstallationValid; }
            set { isInstallationValid = value; }
        }

        public bool IsInstallationExpired
        {
            get { return isInstallationExpired; }
            set { isInstallationExpired = value; }
        }
    }
}
