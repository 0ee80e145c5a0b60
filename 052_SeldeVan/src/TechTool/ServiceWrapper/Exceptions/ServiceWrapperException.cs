/*
 * Exception type for failures raised by the service wrapper, sharing the common exception base.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Exceptions
{
    using System;

    using SeldeVan.Baf.Common.Exceptions;

    public class ServiceWrapperException : BafCommonException
    {
        #region  Constructors and Destructors

        public ServiceWrapperException()
        {
        }

        public ServiceWrapperException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Carries the underlying failure as the inner exception, next to the wrapper's own
        /// message.
        /// </summary>
        public ServiceWrapperException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
