/*
 * Raised when a password change can't be completed; the two-argument constructor keeps the cause
 * as InnerException.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class UnableToChangePasswordException : ApplicationException
    {

        public UnableToChangePasswordException(string message) : base(message)
        {
        }

        public UnableToChangePasswordException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
