/*
 * Internal exception carrying no message or data, so it signals by its type alone.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Exceptions
{
    using System;

    internal class KeyOffDetectedException : Exception 
    {
        public KeyOffDetectedException()
            : base()
        {   
        }
    }
}
