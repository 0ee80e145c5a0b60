using System.Security.Cryptography;
using System.Text;

namespace SeldeVan.Baf.NetworkServices.SecurityService.SecurityStrategies
{
    /// <summary>
    /// Holds the signed-in user's credentials and hands them out encrypted for the current Windows user
    /// (ProtectedData, CurrentUser): user id, domain and password, one a line, in UTF-8. Nothing is handed out while
    /// nobody is signed in.
    /// </summary>
    public class WelvolioUserAuthenticatedSecurityStrategy : IWelvolioUserAuthenticatedSecurityStrategy
    {
        private readonly object locker = new object();
        private byte[] information;

        public void SetPassword(string userId, string password, string domain)
        {
            byte[] plain = Encoding.UTF8.GetBytes(string.Join("\n", userId, domain, password));
            byte[] encrypted = ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser);
            lock (locker)
            {
                information = encrypted;
            }
        }

        public void ClearPassword()
        {
            lock (locker)
            {
                information = null;
            }
        }

        public byte[] GetEncryptedInformation()
        {
            lock (locker)
            {
                return information == null ? null : (byte[])information.Clone();
            }
        }
    }
}
