using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// The password is expiring soon.
    /// </summary>
    public class PasswordExpiringSoonException : LoginException
    {
        public PasswordExpiringSoonException(string message) : base(message)
        {
        }

        public PasswordExpiringSoonException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
