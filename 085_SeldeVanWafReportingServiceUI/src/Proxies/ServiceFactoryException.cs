/*
 * Exception type holding a message and optional inner cause, marked serializable so it can be
 * rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ReportingService.Ui.Proxies
{
    [Serializable]
    public class ServiceFactoryException : Exception
    {
          public ServiceFactoryException(string message) : base(message) { }
          
          public ServiceFactoryException(string message, Exception innerException) : base(message, innerException) { }
          
          /// <summary>
          /// Deserialization calls this constructor; the type adds no fields, so the base restores
          /// all state.
          /// </summary>
          protected ServiceFactoryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
