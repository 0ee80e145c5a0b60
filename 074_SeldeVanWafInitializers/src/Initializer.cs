namespace SeldeVan.Waf.Initializers
{
    using System;
    using Baf.Utility.Tracing;

    /// <summary>
    /// The Initializer specific class (not abstract).
    /// Used in application bootstrap to start the main initializer which will start all other
    /// configured initializers.
    /// </summary>
    public class Initializer : IDisposable
    {
        public InitializeManager InitializeManager { get; private set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Initializer()
        {
            Tracer.TraceVerboseEntered();
            InitializeManager = Waf.Initializers.InitializeManager.Load();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Destructor, safely disposes the internal initializer module.
        /// </summary>
        ~Initializer()
        {
            if (InitializeManager != null)
            {
                InitializeManager.Dispose();
            }
        }

        /// <summary>
        /// Manually dispose this initializer module.
        /// </summary>
        public void Dispose()
        {
            if (InitializeManager != null)
            {
                InitializeManager.Dispose();
                InitializeManager = null;
            }
        }
    }
}
