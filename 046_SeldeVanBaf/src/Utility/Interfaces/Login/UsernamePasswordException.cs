/*
 * Raised when login fails on the user name or the password.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class UsernamePasswordException : ApplicationException
    {
        public UsernamePasswordException(string message) : base(message)
        {
        }
    }
}
