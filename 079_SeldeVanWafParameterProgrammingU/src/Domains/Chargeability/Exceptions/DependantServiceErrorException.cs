using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>A service the ESW management depends on failed.</summary>
    [Serializable]
    public class DependantServiceErrorException : ChargeabilityException
    {
        public DependantServiceErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected DependantServiceErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
