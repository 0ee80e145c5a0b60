/*
 * Raised for a login failure that no other login exception covers.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class UnknownLoginException : ApplicationException
    {
        public UnknownLoginException(string message) : base(message)
        {
        }
    }
}
