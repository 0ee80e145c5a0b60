/*
 * Raised when a login requires the user to change the password; carries only a message.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class MustChangePasswordException : ApplicationException
    {
        public MustChangePasswordException(string message) : base(message)
        {
        }
    }
}
