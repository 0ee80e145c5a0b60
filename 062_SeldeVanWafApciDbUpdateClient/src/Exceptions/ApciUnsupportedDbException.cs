/*
 * Exception for an unsupported APCI database, with a fixed message.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Exceptions
{
    public class ApciUnsupportedDbException : Exception
    {
        public ApciUnsupportedDbException() : base("The APCI database is no longer supported.") {}
    }
}
