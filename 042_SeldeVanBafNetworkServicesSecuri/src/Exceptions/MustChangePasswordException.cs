using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// The password must be changed.
    /// </summary>
    public class MustChangePasswordException : LoginException
    {
        public MustChangePasswordException(string message) : base(message)
        {
        }

        public MustChangePasswordException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
