/*
 * Describes one selectable installation option: its texts, user type, sizes and order, the package
 * ids, extensions and components it brings, and flags for whether it is chosen and enabled.
 */
using System.Collections.Generic;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IInstallationType
    {
        string Title { get; set; }
        string Description { get; set; }
        string ErrorText { get; set; }
        bool SynchronizeSybeNia { get; set; }
        bool VerifyClientID { get; set; }
        UserType UserType { get; set; }
        IComponents PackageIds { get; set; }
        List<IExtension> Extensions { get; set; }
        /// <summary>
        /// Components is get-only, unlike Extensions, so its list cannot be replaced through this
        /// interface.
        /// </summary>
        List<IComponents> Components { get; }
        int OrderId { get; set; }
        int Id { get; set; }
        long DownloadSize { get; set; }
        long InstallSize { get; set; }
        /// <summary>
        /// TotalInstallSizeString is a separate settable text value beside the numeric InstallSize.
        /// </summary>
        string TotalInstallSizeString { get; set; }
        bool Install { get; set; }
        bool Enable { get; set; }
        List<string> MissingPackages { get; set; }
        /// <summary>
        /// HasMissingPackages is get-only, next to the settable MissingPackages list.
        /// </summary>
        bool HasMissingPackages { get; }
    }
}
