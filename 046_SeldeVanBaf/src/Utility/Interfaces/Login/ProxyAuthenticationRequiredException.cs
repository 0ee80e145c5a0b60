/*
 * Raised when a proxy needs authentication before login can go on; the two-argument constructor
 * keeps the original failure as InnerException.
 */
using System;
using log4net;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class ProxyAuthenticationRequiredException : ApplicationException
    {
        public ProxyAuthenticationRequiredException(string message) : base(message)
        {
        }

        public ProxyAuthenticationRequiredException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
