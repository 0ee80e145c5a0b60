using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// The user account is locked out.
    /// </summary>
    public class UserLockedOutException : LoginException
    {
        public UserLockedOutException(string message) : base(message)
        {
        }

        public UserLockedOutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
