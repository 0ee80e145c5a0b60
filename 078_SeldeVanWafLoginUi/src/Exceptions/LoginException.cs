/*
 * An exception with a fixed, generic message for login failures.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class LoginException : Exception
    {
        public LoginException() : base("Generic login exception.") { }
    }
}
