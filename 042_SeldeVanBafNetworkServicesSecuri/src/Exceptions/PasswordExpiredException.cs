using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// The password has expired.
    /// </summary>
    public class PasswordExpiredException : LoginException
    {
        public PasswordExpiredException(string message) : base(message)
        {
        }

        public PasswordExpiredException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
