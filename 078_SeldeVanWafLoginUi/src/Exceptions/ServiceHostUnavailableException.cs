/*
 * An exception with a fixed message saying the BAF service host is not available.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class ServiceHostUnavailableException : Exception
    {
        public ServiceHostUnavailableException()
            : base("BAF Service Host not available")
        {
        }
    }
}
