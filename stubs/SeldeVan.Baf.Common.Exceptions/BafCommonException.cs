// Stand-in for the outside type SeldeVan.Baf.Common.Exceptions.BafCommonException: the common base of the
// base framework's exceptions (052 derives its service wrapper, Unity configuration and security strategy
// exceptions from it). Only the constructors those callers use.
using System;

namespace SeldeVan.Baf.Common.Exceptions
{
    [Serializable]
    public class BafCommonException : Exception
    {
        public BafCommonException()
        {
        }

        public BafCommonException(string message)
            : base(message)
        {
        }

        public BafCommonException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
