/*
 * Builds the version provider. The parameterless overload wires in the default installation-type
 * manager, the external services factory, and an XML path made by joining the
 * CommonApplicationData folder with the InstalledVersionPath resource value.
 */
using System;
using System.IO;
using SeldeVan.Waf.Utility.Common.Factory;
using SeldeVan.Waf.Utility.Properties;




namespace SeldeVan.Waf.Utility.VersionProvider
{
    public static class VersionProviderFactory
    {

        public static IVersionProvider GetVersionProvider()
        {
            return GetVersionProvider(
                new InstallationTypeManager(),
                new ExternalServicesFactory(),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                               Resources.InstalledVersionPath));
        } 

        /// <summary>
        /// Lets callers inside the assembly supply their own dependencies and XML path.
        /// </summary>
        internal static IVersionProvider GetVersionProvider(
            IInstallationTypeManager installationTypeManager,
            IExternalServicesFactory externalServicesFactory,
            string versionXMLPath)
        {
            return new TechToolVersionProvider(installationTypeManager, externalServicesFactory,
                versionXMLPath);
        }
        
    }
}
