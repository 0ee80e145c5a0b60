using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// The user account is disabled.
    /// </summary>
    public class UserAccountDisabledException : LoginException
    {
        public UserAccountDisabledException(string message) : base(message)
        {
        }

        public UserAccountDisabledException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
