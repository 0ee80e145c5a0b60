/*
 * Reads an initializer's settings from a configuration element and resolves the type it names. The
 * read-only properties take their values from the element's attribute bag. GetExecutingType loads
 * AssemblyFile by path and looks up TypeName in it. Any failure becomes InvalidAssemblyException
 * or InvalidTypeException, so callers can tell the two steps apart. Subclasses supply
 * TracerHeader, which prefixes every message built by GetTracerMessage, and implement Execute,
 * using IsExecuted to remember a completed run on this element instance.
 */
using System;
using System.Configuration;
using System.Reflection;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    using Exceptions;

    public abstract class InitializerModule : ConfigurationElement, IInitializerModule
    {
        protected abstract string TracerHeader { get; }
        /// <summary>
        /// Only subclasses set this, and it belongs to this element instance, so a new instance
        /// starts as not executed.
        /// </summary>
        protected bool IsExecuted { get; set; }
        
        [ConfigurationProperty("alias", IsRequired = true)]
        public string Alias
        {
            get
            {
                return ((string)(base["alias"]));
            }
        }

        [ConfigurationProperty("initializeMode", IsRequired = true)]
        public InitializeMode InitializeMode
        {
            get
            {
                return (InitializeMode)base["initializeMode"];
            }
        }

        /// <summary>
        /// When the attribute is omitted in configuration, this reads as true.
        /// </summary>
        [ConfigurationProperty("executeOnlyOnce", IsRequired = false, DefaultValue = true)]
        public bool ExecuteOnlyOnce
        {
            get
            {
                return (bool)base["executeOnlyOnce"];
            }
        }

        [ConfigurationProperty("assemblyFile", IsRequired = true)]
        public string AssemblyFile
        {
            get
            {
                return ((string)(base["assemblyFile"]));
            }
        }

        [ConfigurationProperty("typeName", IsRequired = true)]
        public string TypeName
        {
            get
            {
                return ((string)(base["typeName"]));
            }
        }

        public abstract void Execute();
        
        protected Type GetExecutingType()
        {
            Type executingType;
            Assembly assembly;

            try
            {
                // Assembly.LoadFile takes a file path and rejects relative paths; that error, like
                // any other load failure, becomes InvalidAssemblyException.
                assembly = Assembly.LoadFile(AssemblyFile);
                Tracer.TraceInformation(GetTracerMessage(String.Format("Successfully loaded {0}", assembly)));
            }
            catch
            {
                throw new InvalidAssemblyException();
            }

            try
            {
                // Passing true makes GetType throw instead of returning null when TypeName is not
                // found, so a missing type also ends up as InvalidTypeException.
                executingType = assembly.GetType(TypeName, true);
                Tracer.TraceInformation(GetTracerMessage(String.Format("Successfully retrived type {0}", executingType)));
            }
            catch
            {
                throw new InvalidTypeException();
            }

            return executingType;
        }

        protected string GetTracerMessage(string message)
        {
            // With header H, the result reads "H.[timestamp] message", where the local time is
            // written in the ISO 8601 round-trip format "o".
            return String.Format("{0}.[{1}] {2}", TracerHeader, DateTime.Now.ToString("o"), message);
        }
    }
}
