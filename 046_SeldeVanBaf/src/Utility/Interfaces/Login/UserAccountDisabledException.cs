/*
 * Raised when login fails because the user account is disabled.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class UserAccountDisabledException : ApplicationException
    {
        public UserAccountDisabledException(string message) : base(message)
        {
        }
    }
}
