/*
 * An exception with a fixed message saying the client is stopped.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class StoppedClientException : Exception
    {
        public StoppedClientException() : base("The client is stopped.") { }
    }
}
