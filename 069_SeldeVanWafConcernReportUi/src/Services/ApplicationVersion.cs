/*
 * Reports the installed versions of two applications. The TechTool version is read through
 * RegistryHelper, and the VCADS version is requested from a version provider for the VcadsPro MSI
 * component. Both methods trace entry and exit.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Shared.Helpers;
using SeldeVan.Waf.Utility.VersionProvider;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class ApplicationVersion: IApplicationVersion
    {
        // --------------------------------------------------------------------
        // Interface implementation: IApplicationVersion
        // --------------------------------------------------------------------
        public string GetTechToolVersion()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                string techtoolVersion = RegistryHelper.GetTechToolVersion();
                // An empty registry value is turned into null, so callers need only a null check.
                return string.IsNullOrEmpty(techtoolVersion) ? null : techtoolVersion;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public string GetVCadsVersion()
        {
            try
            {
                Tracer.TraceVerboseEntered();

                var versionProvider = VersionProviderFactory.GetVersionProvider();
                return versionProvider.GetMsiComponentVersion(MsiComponent.VcadsPro).ActualVersion;
            }
            catch
            {
                return "";
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
