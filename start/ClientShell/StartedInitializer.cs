using System.Configuration;
using System.Threading;
using SeldeVan.Waf.Initializers;
using SeldeVan.Waf.Initializers.ConfigurationSections;

namespace SeldeVan.Baf.Core.Ui
{
    /// <summary>
    /// One of 074's configured initializers as the shell hands it to the InitializeManager: counts it while it is queued
    /// (startup ones) or runs on the thread pool, so that the shell waits at its end for the initializers it started
    /// (and for no other pool work).
    /// </summary>
    internal sealed class StartedInitializer : IInitializerModule
    {
        private static int running;
        private readonly IInitializerModule module;

        private int expected;

        private StartedInitializer(IInitializerModule module)
        {
            this.module = module;
            if (module.InitializeMode == InitializeMode.OnStartup)
            {
                // 074 queues the startup initializers as it loads: each counts from then, not from when a pool thread takes it.
                expected = 1;
                Interlocked.Increment(ref running);
            }
        }

        public static bool AnyRunning => Volatile.Read(ref running) > 0;

        public string Alias => module.Alias;

        public InitializeMode InitializeMode => module.InitializeMode;

        public bool ExecuteOnlyOnce => module.ExecuteOnlyOnce;

        public string AssemblyFile => module.AssemblyFile;

        public string TypeName => module.TypeName;

        /// <summary>
        /// Wraps the initializers of the &lt;initializerManager&gt; section before 074's Initializer loads that same
        /// (cached) section and runs its startup ones; an invalid section is left to the Initializer to report.
        /// </summary>
        public static void TrackConfigured()
        {
            InitializeManager manager;
            try
            {
                manager = ConfigurationManager.GetSection("initializerManager") as InitializeManager;
            }
            catch (ConfigurationErrorsException)
            {
                return;
            }

            for (var i = 0; manager != null && i < manager.Initializers.Count; i++)
            {
                manager.Initializers[i] = new StartedInitializer(manager.Initializers[i]);
            }
        }

        public void Execute()
        {
            if (Interlocked.Exchange(ref expected, 0) == 0)
            {
                Interlocked.Increment(ref running);
            }

            try
            {
                module.Execute();
            }
            finally
            {
                Interlocked.Decrement(ref running);
            }
        }
    }
}
