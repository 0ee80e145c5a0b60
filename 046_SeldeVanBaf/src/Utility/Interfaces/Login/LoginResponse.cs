/*
 * Collects the outcome flags of a login attempt. The parameterless constructor sets all six to
 * false, so a default response reads as not authenticated.
 */
namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class LoginResponse
    {
        public LoginResponse()
        {
            IsInstallationExpired = false;
            IsClientStopped = false;
            IsInstallationValid = false;
            IsFoundInUserStore = false;
            IsSychronized = false;
            IsAuthenticated = false;
        }

        /// <summary>
        /// Arguments run authenticated, synchronized, found in user store, installation valid,
        /// client stopped, installation expired. Swapping two booleans still compiles, so keep this
        /// order.
        /// </summary>
        public LoginResponse(bool isAuthenticated, bool isSychronized, bool isFoundInUserStore, bool isInstallationValid,
                             bool isClientStopped, bool isInstallationExpired)
        {
            IsAuthenticated = isAuthenticated;
            IsSychronized = isSychronized;
            IsFoundInUserStore = isFoundInUserStore;
            IsInstallationValid = isInstallationValid;
            IsClientStopped = isClientStopped;
            IsInstallationExpired = isInstallationExpired;
        }

        public bool IsAuthenticated { get; set; }
        public bool IsSychronized { get; set; }
        public bool IsFoundInUserStore { get; set; }
        public bool IsInstallationValid { get; set; }
        public bool IsClientStopped { get; set; }
        public bool IsInstallationExpired { get; set; }
    }
}
