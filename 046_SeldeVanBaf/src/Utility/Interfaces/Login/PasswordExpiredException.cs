/*
 * Raised when a password has expired; the second constructor keeps the underlying exception as
 * InnerException.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class PasswordExpiredException : ApplicationException
    {
        public PasswordExpiredException(string message) : base(message)
        {
        }

        public PasswordExpiredException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
