namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions
{
    using SeldeVan.Waf.Common.Exceptions;
    using System;

    /// <summary>
    /// Represents an error that occurs during the business orchestration process
    /// </summary>
    public class BusinessOrchestratorException : TechToolException
    {
        /// <summary>
        /// The generic error code referente to the business orchestration exception
        /// </summary>
        public const int BusinessOrchestratorGenericErrorCode = 43001;

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessOrchestratorException"/> class
        /// </summary>
        public BusinessOrchestratorException()
            : this(null, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessOrchestratorException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        public BusinessOrchestratorException(string message)
            : this(message, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessOrchestratorException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, 
        /// or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public BusinessOrchestratorException(string message, Exception innerException)
            : base(BusinessOrchestratorGenericErrorCode, message, innerException)
        {
        }
    }
}
