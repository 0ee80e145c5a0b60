using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions
{
    /// <summary>
    /// Base class for exceptions that may happen inside the TechTool.
    /// </summary>
    public class TechToolException : Exception
    {
        /// <summary>
        /// Gets or sets the error code for this TechTool exception.
        /// </summary>
        public int ErrorCode { get; protected set; }

        /// <summary>
        /// Creates a new instance of <see cref="TechToolException"/>.
        /// </summary>
        /// <param name="errorCode">The error code for this exception.</param>
        public TechToolException(int errorCode)
            : this(errorCode, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="TechToolException"/>.
        /// </summary>
        /// <param name="errorCode">The error code for this exception.</param>
        /// <param name="message">The message describing this exception.</param>
        public TechToolException(int errorCode, string message)
            : this(errorCode, message, null)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="TechToolException"/>.
        /// </summary>
        /// <param name="errorCode">The error code for this exception.</param>
        /// <param name="message">The message describing this exception.</param>
        /// <param name="innerException">
        /// The exception that caused this exception.
        /// </param>
        public TechToolException(int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }
    }
}
