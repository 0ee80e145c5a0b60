using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>The ESW management service was not available.</summary>
    [Serializable]
    public class ServiceNotAvailableException : ChargeabilityException
    {
        public ServiceNotAvailableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ServiceNotAvailableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
