using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization.Exceptions
{
    /// <summary>A parameter group filter of the user's authorization is not in the expected format.</summary>
    [Serializable]
    public class InvalidGroupFormatException : Exception
    {
        public InvalidGroupFormatException(string message) : base(message)
        {
        }

        protected InvalidGroupFormatException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
