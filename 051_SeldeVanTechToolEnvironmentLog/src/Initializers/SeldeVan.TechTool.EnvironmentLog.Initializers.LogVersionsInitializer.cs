/*
 * Writes the OS, hardware, application and adapter-version entries of the environment log when an
 * instance is constructed. One version provider is shared by the calls that need it.
 */
namespace SeldeVan.TechTool.EnvironmentLog.Initializers
{
    using System.Diagnostics.CodeAnalysis;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Utility.VersionProvider;

    /// <summary>
    /// LogVersionsInitializer class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LogVersionsInitializer
    {
        /// <summary>
        /// Initializes a new instance of the LogVersionsInitializer class.
        /// </summary>
        public LogVersionsInitializer()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // The same provider instance feeds the OS, application and adapter steps.
                IVersionProvider versionProvider = VersionProviderFactory.GetVersionProvider();
                // The steps run in a fixed order inside a single try, so an exception from a step
                // skips every step after it.
                EnvironmentLog.LogOSVersion(versionProvider);
                EnvironmentLog.LogHardwareInformation();
                EnvironmentLog.LogApplicationVersions(versionProvider);
                EnvironmentLog.LogInstalledAdapterVersions(versionProvider);
            }
            catch (System.Exception ex)
            {
                // The exception is traced and swallowed, so a logging failure cannot break
                // construction.
                Tracer.TraceException(ex);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
