/*
 * Versions of the installed tool, its packages, the product databases and the machine, as TechToolVersionProvider
 * reads them (installed-versions XML, registry, WMI and the product service).
 */
using System.Collections.Generic;
using SeldeVan.Waf.Utility.VersionProvider.APCI;

namespace SeldeVan.Waf.Utility.VersionProvider
{
    public interface IVersionProvider
    {
        ApplicationVersion GetMsiComponentVersion(MsiComponent component);

        string GetTechToolVersion();

        VersionInformation GetInstalledVersionInformation();

        IEnumerable<ApplicationVersion> GetApplicationVersions();

        string GetInstallationType();

        string GetOperatingSystemVersion();

        string GetOperatingSystemVersionWithLocale();

        List<string> GetInstalledAdapters();

        IEnumerable<ProductDatabaseVersion> GetProductDatabaseVersion();

        IEnumerable<ApplicationVersion> GetApciApplicationVersions();

        IEnumerable<ApplicationVersion> GetExternalApplicationVersions();
    }

    /// <summary>The expected and the installed version of one application or package.</summary>
    public class ApplicationVersion
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ExpectedVersion { get; set; }

        public string ActualVersion { get; set; }
    }

    /// <summary>Installed packages whose version can be asked for; the name (with '_' for ' ') is the package's registry name.</summary>
    public enum MsiComponent
    {
        VcadsPro
    }
}
