/*
 * Exception thrown for invalid or error responses from the directory service; its three
 * constructors pass the message and inner exception straight to ServiceWrapperException.
 */
using System;
using SeldeVan.TechTool.ServiceWrapper.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain.Exceptions
{
    public class ServiceAdapterException : ServiceWrapperException
    {
        public ServiceAdapterException()
        {
        }
        
        public ServiceAdapterException(string message)
            : base(message)
        {
        }

        public ServiceAdapterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
