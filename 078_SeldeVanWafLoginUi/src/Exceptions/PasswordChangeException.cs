/*
 * An exception with a fixed message for a failed attempt to change the password.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class PasswordChangeException : Exception
    {
        public PasswordChangeException() : base("An error occured while attempting to change the password.")
        {
        }
    }
}
