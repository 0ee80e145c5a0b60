using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>The chargeability of the parameters could not be found out.</summary>
    [Serializable]
    public class ChargeabilityException : Exception
    {
        public ChargeabilityException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ChargeabilityException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
