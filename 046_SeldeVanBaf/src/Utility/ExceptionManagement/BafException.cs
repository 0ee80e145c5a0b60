/*
 * Framework exception based on ApplicationException with the usual constructors. The
 * SerializationInfo constructor lets an instance be rebuilt when it is marshalled with binary
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.Utility.ExceptionManagement
{
    [Serializable]
    public class BafException : ApplicationException
    {
        public BafException()
        {
        }

        public BafException(string message)
            : base(message)
        {
        }

        public BafException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public BafException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
