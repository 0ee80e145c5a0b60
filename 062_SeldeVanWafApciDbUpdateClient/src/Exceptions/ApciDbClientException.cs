/*
 * Fallback client error with a fixed message; it has only a parameterless constructor.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Exceptions
{
    public class ApciDbClientException : Exception
    {
        public ApciDbClientException() : base("An unknown error occured; product information update failed.") { }
    }
}
