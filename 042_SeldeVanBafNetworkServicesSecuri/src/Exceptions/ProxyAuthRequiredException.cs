using System;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Baf.NetworkServices.SecurityService.Exceptions
{
    /// <summary>
    /// Proxy authentication is required.
    /// </summary>
    public class ProxyAuthRequiredException : BafException
    {
        public ProxyAuthRequiredException(string message) : base(message)
        {
        }

        public ProxyAuthRequiredException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
