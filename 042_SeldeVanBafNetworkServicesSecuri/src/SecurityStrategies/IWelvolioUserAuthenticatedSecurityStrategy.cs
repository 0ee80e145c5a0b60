namespace SeldeVan.Baf.NetworkServices.SecurityService.SecurityStrategies
{
    /// <summary>
    /// Keeps the logged in user's credentials for the Welvolio client, which reads them encrypted at its start.
    /// </summary>
    public interface IWelvolioUserAuthenticatedSecurityStrategy
    {
        void SetPassword(string userId, string password, string domain);

        void ClearPassword();

        byte[] GetEncryptedInformation();
    }
}
