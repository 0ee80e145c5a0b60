/*
 * Raised when login fails because the user is locked out.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class UserLockedOutException : ApplicationException
    {
        public UserLockedOutException(string message) : base(message)
        {
        }
    }
}
