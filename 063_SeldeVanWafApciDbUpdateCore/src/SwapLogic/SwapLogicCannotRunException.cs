namespace SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic
{
    using System;

    /// <summary>
    /// Swap logic can not run exception
    /// </summary>
    internal class SwapLogicCannotRunException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwapLogicCannotRunException"/> class.
        /// </summary>
        public SwapLogicCannotRunException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwapLogicCannotRunException"/> class.
        /// </summary>
        /// <param name="message">Exception Message</param>
        public SwapLogicCannotRunException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwapLogicCannotRunException"/> class.
        /// </summary>
        /// <param name="message">Exception Message</param>
        /// <param name="innerException">Inner exception</param>
        public SwapLogicCannotRunException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
