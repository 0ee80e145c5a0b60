namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    using System;
    using System.Configuration;
    using System.Reflection;
    using Baf.Utility.Tracing;
    using Exceptions;

    /// <summary>
    /// Abstract implementation of <see cref="IInitializerModule"/>
    /// </summary>
    public abstract class InitializerModule : ConfigurationElement, IInitializerModule
    {
        private string alias;
        private bool isInitializeModeInitialized;
        private InitializeMode initializeMode;
        private bool isExecuteOnlyOnceInitialized;
        private bool executeOnlyOnce;
        private string assemblyFile;
        private string typeName;

        protected abstract string TracerHeader { get; }

        public abstract void Execute();

        #region Properties

        /// <summary>
        /// Gets or sets whether this initializer has already executed at least once
        /// </summary>
        internal bool IsExecuted { get; set; }

        /// <summary>
        /// Gets the alias of the initializer
        /// </summary>
        [ConfigurationProperty("alias", IsRequired = true, IsKey = true)]
        public string Alias {
            get
            {
                if (alias == null)
                {
                    alias = (string)this["alias"];
                }

                return alias;
            }
            protected set { alias = value; }
        }

        /// <summary>
        /// Gets the initializeMode of the initializer
        /// </summary>
        [ConfigurationProperty("initializeMode", IsRequired = true)]
        public InitializeMode InitializeMode {
            get
            {
                if (!isInitializeModeInitialized)
                {
                    initializeMode = (InitializeMode)this["initializeMode"];
                    isInitializeModeInitialized = true;
                }

                return initializeMode;
            }
            protected set
            {
                initializeMode = value;
                isInitializeModeInitialized = true;
            }
        }
        
        /// <summary>
        /// Gets whether this module is supposed to execute only once per application session
        /// </summary>
        [ConfigurationProperty("executeOnlyOnce", IsRequired = false, DefaultValue = false)]
        public bool ExecuteOnlyOnce {
            get
            {
                if (!isExecuteOnlyOnceInitialized)
                {
                    executeOnlyOnce = (bool)this["executeOnlyOnce"];
                    isExecuteOnlyOnceInitialized = true;
                }

                return executeOnlyOnce;
            }
            internal set
            {
                executeOnlyOnce = value;
                isExecuteOnlyOnceInitialized = true;
            }
        }

        /// <summary>
        /// Gets the filename of the assembly containing the class to execute
        /// </summary>
        [ConfigurationProperty("assemblyFile", IsRequired = true)]
        public string AssemblyFile {
            get
            {
                if (assemblyFile == null)
                {
                    assemblyFile = (string)this["assemblyFile"];
                }

                return assemblyFile;
            }
            internal set { assemblyFile = value; }
        }

        /// <summary>
        /// Gets the fully qualified name of the type to execute
        /// </summary>
        [ConfigurationProperty("typeName")]
        public string TypeName {
            get
            {
                if (typeName == null)
                {
                    typeName = (string)this["typeName"];
                }

                return typeName;
            }
            internal set { typeName = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the type to be executed
        /// </summary>
        /// <exception cref="InvalidTypeException">If type cannot be found</exception>
        /// <exception cref="InvalidAssemblyException">If assembly cannot be loaded</exception>
        /// <returns></returns>
        protected Type GetExecutingType()
        {
            Assembly assembly;
            Type type;

            try {
                assembly = Assembly.LoadFrom(AssemblyFile);
                Tracer.TraceInformation(GetTracerMessage(String.Format("Successfully loaded {0}", assembly)));
            }
            catch (Exception exception) {
                throw new InvalidAssemblyException(string.Format("Cannot retrieve {0}", AssemblyFile), exception);
            }

            try {
                type = assembly.GetType(TypeName, true);
                Tracer.TraceInformation(GetTracerMessage(String.Format("Successfully retrived type {0}", type)));
            }
            catch (Exception exception) {
                throw new InvalidTypeException(string.Format("Cannot retrieve {0}", TypeName), exception);
            }

            return type;
        }

        protected string GetTracerMessage(string message)
        {
            return String.Format("{0}.[{1}] {2}", TracerHeader, DateTime.Now.ToString("o"), message);
        }

        #endregion
    }
}
