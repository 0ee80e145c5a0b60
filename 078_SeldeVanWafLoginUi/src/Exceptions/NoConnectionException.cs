/*
 * Signals that an action needs a connection the user does not currently have.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class NoConnectionException : Exception
    {
        public NoConnectionException() : base("The user is not connected and the desired action could not be performed.") { }
    }
}
