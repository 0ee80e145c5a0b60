using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>A required parameter was missing or invalid in the chargeability request.</summary>
    [Serializable]
    public class InvalidParameterException : ChargeabilityException
    {
        public InvalidParameterException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected InvalidParameterException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
