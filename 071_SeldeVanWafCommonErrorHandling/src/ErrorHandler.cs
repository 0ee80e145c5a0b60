namespace SeldeVan.Waf.Common.ErrorHandling
{
    using System;
    using System.Linq;
    using System.Reflection;

    using Baf.Utility.Extensions;
    using Baf.Utility.Tracing;

    using Exceptions;

    using Properties;

    using Utility.Common;

    /// <summary>
    /// The surveillance of exceptions. The mapping file is used to identify which resources that should be used to display the message.
    /// </summary>
    /// <remarks>
    /// The ErrorHandler lookup the connection between the thrown <see cref="Exception"/> and prepared resources from a mapping file. 
    /// By using the mapping file the number of dependencies are minimized, and the maintainability is instead increased.
    /// The mapping file are also intended for translation of descriptions to the user/operator. This way the desctriptions are 
    /// available in all languages supported by the system.
    /// 
    /// The ErrorHandler is created to be a single point for exception handling. All major parts that is assumed to throw an exception 
    /// should surround the code with a try/catch block and use the ErrorHandler for message displaying. This will reduce the 
    /// amount of time when investigating where a user- or system-fault starts.
    /// </remarks>
    public partial class ErrorHandler
    {
        /// <summary>
        /// Retrieves the message from mapping.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="exceptionCode">The exception code.</param>
        /// <returns>Error type containing messages from mapping.</returns>
        internal ErrorType RetrieveMessageFromMapping(string moduleCode, string exceptionCode)
        {
            return this.FindMessageByExactMatch(moduleCode, exceptionCode) ?? this.FindMessageByExceptionCode(exceptionCode)
                   ?? this.FindMessageByModule(moduleCode) ?? this.FindGenericMessageMapping();
        }

        /// <summary>
        /// Finds the generic message from the mapping file.
        /// </summary>
        /// <returns>Returns null if no match or Error type with matching entry in mapping, which will be the generic module and error code.</returns>
        internal ErrorType FindGenericMessageMapping()
        {
            return Mappings.ErrorMessage.FirstOrDefault(error => error.Module.Equals("*") && error.Code.Equals("*"));
        }

        /// <summary>
        /// Finds the message in mapping by error code.
        /// </summary>
        /// <param name="exceptionCode">The exception code.</param>
        /// <returns>Returns null if no match or Error type with matching entry in mapping, which contain the error code.</returns>
        internal ErrorType FindMessageByExceptionCode(string exceptionCode)
        {
            return Mappings.ErrorMessage.FirstOrDefault(error => error.Module.Equals("*") && this.ErrorCodeContains(error, exceptionCode));
        }

        /// <summary>
        /// Finds the message in mapping by Module code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <returns>Returns null if no match or Error type with matching entry in mapping, which contains the module code.</returns>
        internal ErrorType FindMessageByModule(string moduleCode)
        {
            return Mappings.ErrorMessage.FirstOrDefault(error => error.Module.Equals(moduleCode)
                                                                 && error.Code.Equals("*"));
        }

        /// <summary>
        /// Finds the message by exact match, matching both module and error code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="exceptionCode">The exception code.</param>
        /// <returns>Returns null if no match or Error type with matching entry in mapping.</returns>
        internal ErrorType FindMessageByExactMatch(string moduleCode, string exceptionCode)
        {
            return Mappings.ErrorMessage.FirstOrDefault(error => error.Module.Equals(moduleCode) && this.ErrorCodeContains(error, exceptionCode));
        }

        /// <summary>
        /// Determines whether the <paramref name="error"/> mapping is containing <paramref name="code"/>.
        /// </summary>
        /// <param name="error">The error mapping entry.</param>
        /// <param name="code">The code.</param>
        /// <returns>Returns true if error mapping contains the code.</returns>
        private bool ErrorCodeContains(ErrorType error, string code)
        {
            try
            {
                return !error.Code.Equals("*") && NumericRangeParser.GetRange(error.Code).Contains(int.Parse(code));
            }
            catch (FormatException)
            {
                // Exception if NumericRangeParser.GetRange fails to parse.
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
}
