namespace SeldeVan.Waf.Common.ErrorHandling
{
    using System;
    using System.Linq;

    using Baf.Utility.Tracing;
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
        /// Gets the exception code using the mapping file, using the name of the thrown exception,
        /// and optional match conditions for additional details.
        /// </summary>
        /// <param name="exceptionMapping">The exception mapping.</param>
        /// <param name="ex">The exception.</param>
        /// <returns>
        /// Returns exception error code.
        /// </returns>
        internal string GetExceptionCode(ExceptionType exceptionMapping, Exception ex)
        {
            if (exceptionMapping != null)
            {
                if (!string.IsNullOrEmpty(exceptionMapping.Code))
                {
                    return exceptionMapping.Code;
                }

                if (!string.IsNullOrEmpty(exceptionMapping.DerivedCode))
                {
                    try
                    {
                        var prop = ex.GetType().GetProperty(exceptionMapping.DerivedCode);

                        if (prop != null)
                        {
                            var value = prop.GetValue(ex, null);
                            return value != null ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : null;
                        }
                    }
                    catch (SystemException e)
                    {
                        Tracer.TraceException(e);
                    }
                }
            }

            return Settings.Default.GenericExceptionCode;
        }
    }
}
