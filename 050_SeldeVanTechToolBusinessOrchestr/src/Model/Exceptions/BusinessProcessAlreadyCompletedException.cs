namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions
{
    using SeldeVan.Waf.Common.Exceptions;
    using System;

    /// <summary>
    /// Represents an error that occurs when a business process already has been completed
    /// </summary>
    public class BusinessProcessAlreadyCompletedException : TechToolException
    {
        /// <summary>
        /// The error code referente to the Business Process Already Completed
        /// </summary>
        public const int BusinessProcessAlreadyCompletedErrorCode = 43003;

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessProcessAlreadyCompletedException"/> class
        /// </summary>
        public BusinessProcessAlreadyCompletedException()
            : this(null, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessProcessAlreadyCompletedException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        public BusinessProcessAlreadyCompletedException(string message)
            : this(message, null) 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BusinessProcessAlreadyCompletedException"/> class
        /// </summary>
        /// <param name="message">The error message that explains the reason for this exception</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, 
        /// or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public BusinessProcessAlreadyCompletedException(string message, Exception innerException)
            : base(BusinessProcessAlreadyCompletedErrorCode, message, innerException)
        {
        }
    }
}
