/*
 * Data error exception whose message text is fixed by the constructor.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Exceptions
{
    public class DataErrorException : Exception
    {
        public DataErrorException() : base("A communication error occurred.") { }
    }
}
