/*
 * Exception type whose constructors pass the message and optional inner exception unchanged to the
 * Exception base, adding no fields of its own.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Proxies
{
    [Serializable]
    public class ServiceFactoryException : Exception
    {
        public ServiceFactoryException(string message)
            : base(message)
        {
        }

        public ServiceFactoryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; together with the Serializable attribute,
        /// this lets it be deserialized.
        /// </summary>
        protected ServiceFactoryException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
