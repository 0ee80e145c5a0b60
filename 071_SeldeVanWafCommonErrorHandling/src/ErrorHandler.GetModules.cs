namespace SeldeVan.Waf.Common.ErrorHandling
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;

    using Baf.Utility.Extensions;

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
        /// Gets the module from the exception stack trace.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <returns>Returns null if no match or project type matching the first entry in the stack trace.</returns>
        internal ProjectType GetModuleFromExceptionStackTrace(Exception ex)
        {
            if (string.IsNullOrEmpty(ex.StackTrace))
            {
                return null;
            }
            
            var stackTrace = new StackTrace(ex, false);

            return ModuleFromStackTrace(stackTrace);
        }

        /// <summary>
        /// Builds the component name from a stack trace.
        /// </summary>
        /// <param name="stackTrace">The stack trace.</param>
        /// <returns>
        /// Returns null if no match or project type matching the first entry in the stack trace.
        /// </returns>
        private static ProjectType ModuleFromStackTrace(StackTrace stackTrace)
        {
            return stackTrace.GetFrames()
                             .Where(frame => frame.GetMethod() != null && frame.GetMethod().DeclaringType != null)
                             .Select(frame => frame.GetMethod().DeclaringType.FullName)
                             .Select(assemblyName => Mappings.ProjectMapping.FirstOrDefault(n => assemblyName.StartsWith(n.name, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(mappedTechTool => mappedTechTool != null);
        }

        /// <summary>
        /// Gets the module from the current stack trace.
        /// </summary>
        /// <returns>Returns null if no match or project type matching the first entry in the stack trace.</returns>
        internal ProjectType GetModuleFromCurrentStackTrace()
        {
            var stackTrace = new StackTrace(false);

            return ModuleFromStackTrace(stackTrace);
        }

        /// <summary>
        /// Gets the module from an exception using the source of exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>Returns null if no match or project type matching the source of exception.</returns>
        internal ProjectType GetModuleFromExceptionSource(Exception exception)
        {
            if (exception.Source == null)
            {
                return null;
            }

            return Mappings.ProjectMapping.FirstOrDefault(n => exception.Source.StartsWith(n.name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
