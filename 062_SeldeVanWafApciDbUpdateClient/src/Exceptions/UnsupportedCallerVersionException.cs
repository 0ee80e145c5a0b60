/*
 * Exception for an unsupported caller version; its message is fixed and no inner exception can be
 * attached.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Exceptions
{
    public class UnsupportedCallerVersionException : Exception
    {
        public UnsupportedCallerVersionException() : base("The installed Tech Tool version is no longer supported.") { }
    }
}
