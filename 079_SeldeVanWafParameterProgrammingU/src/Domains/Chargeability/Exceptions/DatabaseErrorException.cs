using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions
{
    /// <summary>The ESW management database could not be read.</summary>
    [Serializable]
    public class DatabaseErrorException : ChargeabilityException
    {
        public DatabaseErrorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected DatabaseErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
