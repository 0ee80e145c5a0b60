/*
 * Wraps a communication failure in the login module and keeps the original exception as its inner
 * exception.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class LoginCommunicationException : Exception
    {
        public LoginCommunicationException(Exception ex)
            : base("An unexpected communication error occured in the Login module.", ex) { }
    }
}
