/*
 * Writes the user, installation-type and product-database entries of the environment log when an
 * instance is constructed. The work is done only for its side effect, and the object itself holds
 * nothing afterwards.
 */
namespace SeldeVan.TechTool.EnvironmentLog.Initializers
{
    using System.Diagnostics.CodeAnalysis;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Utility.Common.Factory;
    using SeldeVan.Waf.Utility.ServiceHelpers;
    using SeldeVan.Waf.Utility.VersionProvider;

    /// <summary>
    /// LogUserInfoApciDbVersionInitializer class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LogUserInfoApciDbVersionInitializer
    {
        /// <summary>
        /// Initializes a new instance of the LogUserInfoApciDbVersionInitializer class.
        /// </summary>
        public LogUserInfoApciDbVersionInitializer()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // The services factory and the version provider are built once here and shared by
                // the three logging calls below.
                IExternalServicesFactory externalServicesFactory = new ExternalServicesFactory();
                IVersionProvider versionProvider = VersionProviderFactory.GetVersionProvider();
                // The calls run in order inside one try, so an exception from one of them skips
                // the later entries. LogUserInformation handles failures of the service call
                // itself, but it does not handle a failure to create the service.
                EnvironmentLog.LogUserInformation(externalServicesFactory, new UserAuthorizationWelvolio());
                EnvironmentLog.LogInstallationType(versionProvider);
                EnvironmentLog.LogProductDataVersions(versionProvider);
            }
            catch (System.Exception ex)
            {
                // Failures are only traced and then swallowed, so constructing this object never
                // throws and the application start-up carries on.
                Tracer.TraceException(ex);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
