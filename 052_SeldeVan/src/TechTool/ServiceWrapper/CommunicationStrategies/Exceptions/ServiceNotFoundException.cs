using System;
using SeldeVan.TechTool.ServiceWrapper.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions
{
    /// <summary>
    /// Defines an service not found exception
    /// </summary>
    public class ServiceNotFoundException : ServiceWrapperException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceNotFoundException"/> class.
        /// </summary>
        public ServiceNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceNotFoundException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        public ServiceNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceNotFoundException"/> class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current exception is raised in a catch block
        /// that handles the inner exception</param>
        public ServiceNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
