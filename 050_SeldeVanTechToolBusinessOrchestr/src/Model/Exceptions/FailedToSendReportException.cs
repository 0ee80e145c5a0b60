namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions
{
    using SeldeVan.Waf.Common.Exceptions;
    using System;

    /// <summary>
    /// Represents an error that occurs when send a report to eswm service
    /// </summary>
    public class FailedToSendReportException : TechToolException
    {
        /// <summary>
        /// The Error code referente to the Report Send Fail
        /// </summary>
        public const int FailedToSendReportErrorCode = 43004;

        /// <summary>
        /// Initializes a new instance of the <see cref="FailedToSendReportException"/> class
        /// </summary>
        public FailedToSendReportException()
            : this(null, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FailedToSendReportException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        public FailedToSendReportException(string message)
            : this(message, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FailedToSendReportException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, 
        /// or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public FailedToSendReportException(string message, Exception innerException)
            : base(FailedToSendReportErrorCode, message, innerException)
        {
        }
    }
}
