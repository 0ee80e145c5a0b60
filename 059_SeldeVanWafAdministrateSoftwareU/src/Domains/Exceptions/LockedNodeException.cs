/*
 * Defines an exception for a locked node that carries fixed error metadata: code 1002, a
 * description, a suggestion and, when present, the inner exception's text as details. Every
 * constructor passes straight to the base exception constructors. The parameterless one supplies a
 * default message, and the protected one restores an instance from serialized data. The error
 * fields are filled only in the SetErrorProperties override, not in the constructors.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions
{
    /// <summary>
    /// Exception thrown when an resource is locked.
    /// </summary>
    [Serializable]
    public class LockedNodeException : AdministrateSoftwareException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockedNodeException" /> class.
        /// </summary>
        public LockedNodeException()
            : this("The node is locked.")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockedNodeException" /> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public LockedNodeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockedNodeException" /> class with a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public LockedNodeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockedNodeException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo object that holds the serialized object data about the exceptio
        /// being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext object that contains contextual information
        /// about the source or destination.</param>
        protected LockedNodeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Overrides the base member to fill the inherited error fields. The values are constants,
        /// so a message passed to a constructor never changes ErrorDescription.
        /// </summary>
        protected override void SetErrorProperties()
        {
            ErrorCode = "1002";
            ErrorDescription = "The node is locked.";
            ErrorSuggestion = "If the node is locked by your client id, check if there is any software to report, otherwise, contact support.";
            // Details hold the inner exception's full ToString text, including its stack trace.
            // With no inner exception they are an empty string rather than null.
            ErrorDetails = InnerException != null ? InnerException.ToString() : string.Empty;
        }
    }
}
