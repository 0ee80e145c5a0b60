/*
 * Exception used to report that a Unity container could not resolve or cast a requested service
 * type.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions
{
    using System;

    using SeldeVan.Baf.Common.Exceptions;

    public class UnityConfigurationException : BafCommonException
    {
        #region  Constructors and Destructors

        public UnityConfigurationException()
        {
        }

        public UnityConfigurationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the Unity or cast exception as the inner exception, so the original resolution
        /// failure stays available.
        /// </summary>
        public UnityConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }
}
