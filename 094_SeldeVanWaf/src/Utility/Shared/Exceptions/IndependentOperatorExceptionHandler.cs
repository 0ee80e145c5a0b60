namespace SeldeVan.Waf.Utility.Shared.Exceptions
{
    using System;

    /// <summary>
    /// The independent operator exception handler.
    /// </summary>
    public static class IndependentOperatorExceptionHandler
    {
        /// <summary>
        /// Gets the exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>The actual exception.</returns>
        public static Exception GetException(string exception)
        {
            switch (exception)
            {
                case "Not vaild email Id address":
                    return new EmailVerificationException();
                case "Validation error":
                    return new HttpGuidVerificationException();
                case "User not found":
                    return new UserNotFoundException();
                case "IP-address not in EU,EFTA":
                    return new IpValidationException();
                case "IP-address not allowed":
                    return new IpValidationException("IP-address not allowed.");
                default:
                    return new Exception(exception);
            }
        }
    }

    /// <summary>
    /// The email verification exception.
    /// </summary>
    public class EmailVerificationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailVerificationException"/> class.
        /// </summary>
        public EmailVerificationException()
            : base("Not a valid email adress.")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailVerificationException"/> class.
        /// </summary>
        /// <param name="email">The email.</param>
        public EmailVerificationException(string email)
            : base(string.Format("{0} is not a valid email adress.", email))
        {
        }
    }

    /// <summary>
    ///     The Ip validation exception.
    /// </summary>
    public class IpValidationException : Exception
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="IpValidationException" /> class.
        /// </summary>
        public IpValidationException()
            : base("IP-address not in EU,EFTA.")
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="IpValidationException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public IpValidationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    ///     The HTTP guid verification exception.
    /// </summary>
    public class HttpGuidVerificationException : Exception
    {
        public HttpGuidVerificationException()
            : base("Not a valid identifier Guid for the server request.")
        {
        }
    }

    /// <summary>
    ///     The user not found exception.
    /// </summary>
    public class UserNotFoundException : Exception
    {
        public UserNotFoundException()
            : base("No user found with provided email adress, please verify adress.")
        {
        }
    }
}
