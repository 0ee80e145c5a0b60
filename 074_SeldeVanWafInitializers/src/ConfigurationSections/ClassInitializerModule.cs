/*
 * Loads the configured type from its assembly through the base class's GetExecutingType, creates
 * one instance of it and marks the module as run, honouring the once-per-session flag. Failures
 * are traced under the module's alias header and rethrown to the caller.
 */
namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    using System;
    using Exceptions;
    using Baf.Utility.Tracing;

    /// <summary>
    /// Class initializer module implementation.
    /// Executes a specified class and method. Usually the method main method in class.
    /// </summary>
    public class ClassInitializerModule : InitializerModule, IClassInitializerModule
    {
        /// <summary>
        /// Prefixes every message built by GetTracerMessage; for example, Alias 'Boot' gives
        /// "[ClassInitializer.Alias='Boot']".
        /// </summary>
        protected override string TracerHeader => string.Format("[ClassInitializer.Alias='{0}']", Alias);

        /// <summary>
        /// Executes the specified class through the arguments specified.
        /// </summary>
        public override void Execute()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // IsExecuted is set only after a successful run, so a run that threw can be
                // retried even when ExecuteOnlyOnce is true.
                if (ExecuteOnlyOnce && IsExecuted)
                {
                    Tracer.TraceInformation(GetTracerMessage("Initializer is set to execute only once and has already been executed in the current session"));
                    return;
                }

                Type type = GetExecutingType();
                // Constructing the instance is the whole action, and Activator requires the type
                // to have a public parameterless constructor.
                object instance = Activator.CreateInstance(type);

                IsExecuted = true;
                Tracer.TraceInformation(GetTracerMessage("Successfully executed"));
            }
            catch (InvalidAssemblyException)
            {
                // Thrown by GetExecutingType when the assembly cannot be loaded; it is logged with
                // the file name and rethrown unchanged.
                Tracer.TraceError(GetTracerMessage(string.Format("Could not retrieve assembly {0}", AssemblyFile)));
                throw;
            }
            catch (InvalidTypeException)
            {
                Tracer.TraceError(GetTracerMessage(string.Format("Could not retrieve type {0}", TypeName)));
                throw;
            }
            catch (Exception exception)
            {
                Tracer.TraceError(GetTracerMessage("Exception details:"));
                Tracer.TraceException(exception);
                Tracer.TraceError(GetTracerMessage("Failed"));
                throw;
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
