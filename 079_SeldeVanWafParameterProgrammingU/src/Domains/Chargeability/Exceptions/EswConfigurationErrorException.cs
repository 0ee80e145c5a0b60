using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>The ESW management configuration is incorrect.</summary>
    [Serializable]
    public class EswConfigurationErrorException : ChargeabilityException
    {
        public EswConfigurationErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected EswConfigurationErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
