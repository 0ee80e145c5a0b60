/*
 * Defines the per-package metadata of a bundle, with enums for the package kind and for the
 * install tier a package belongs to.
 */
using System;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public enum InstallType
    {
        Core = 0,
        Lite = 1,
        Full = 2,
        /// <summary>
        /// Undefined comes after the three real tiers rather than at zero, so a default InstallType
        /// value is Core.
        /// </summary>
        Undefined = 3
    }
    public enum PackageType
    {
        EXE = 0,
        MSI = 1,
        MSP = 2,
        MSU = 3
    }
    public interface IBundlePackage
    {
        string Id { get; set; }
        string DisplayName { get; set; }
        string Description { get; set; }
        PackageType Type { get; set; }
        bool Permanent { get; set; }
        bool Vital { get; set; }
        bool DisplayInternalUI { get; set; }
        long InstalledSize { get; set; }
        long DownloadSize { get; set; }
       
        /// <summary>
        /// InstallType is get-only, unlike the other members, so it cannot be assigned through this
        /// interface.
        /// </summary>
        InstallType InstallType { get; }
    }
}
