/*
 * Defines the base exception for communication with the tool's interface and a subtype for a
 * failed greeting exchange. When either is built from only an inner exception, it carries a fixed
 * default message.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    [Serializable]
    public class GradeXUiServiceException : Exception
    {
        public GradeXUiServiceException()
        {
        }

        public GradeXUiServiceException(string message) : base(message)
        {
        }

        public GradeXUiServiceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Used when only the cause is known, so the message stays generic.
        /// </summary>
        public GradeXUiServiceException(Exception innerException) : base("Generic communication error.", innerException)
        {
        }
    }

    [Serializable]
    public class GradeXUiServiceHandshakeException : GradeXUiServiceException
    {
        public GradeXUiServiceHandshakeException()
        {
        }

        public GradeXUiServiceHandshakeException(string message) : base(message)
        {
        }

        public GradeXUiServiceHandshakeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Thrown by the connection when reading or echoing the greeting fails; the service stores
        /// it and rethrows it from SendMessage.
        /// </summary>
        public GradeXUiServiceHandshakeException(Exception innerException) : base("Error occurred during socket handshake.", innerException)
        {
        }
    }
}
