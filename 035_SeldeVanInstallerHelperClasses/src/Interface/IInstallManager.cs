/*
 * Exposes the progress, download and error state of a bundle run to the UI, together with the
 * Detect and InvokeAction entry points that drive it with a WiX LaunchAction.
 */
using System;
using System.Collections.Generic;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IInstallManager : IManager
    {
        int OverallProgress { get; }

        int OverallDownloadProgress { get; }

        int TotalPackagesToInstall { get; }

        int CurrentPackageInstalling { get; }

        string InstallerVersion { get; }

        string PackageIDInstalled { get; }

        /// <summary>
        /// Download amounts are kilobytes held as long, so large bundles do not overflow an int.
        /// </summary>
        long CurrentPackageKiloBytesDownloaded { get; }

        long TotalPackageKiloBytesToDownload { get; }

        /// <summary>
        /// Canceled is write-only: callers can set it but never read it through this interface.
        /// </summary>
        bool Canceled { set; }

        LaunchAction CurrentAction { get; }

        string DisplayNameForInstallation { get; }

        string PackageIdForDownload { get; }

        int ProgressPercentage { get; }

        string ErrorMessage { get; }

        bool Interrupted { get; set; }

        /// <summary>
        /// InstallationPlannedList holds IBundlePackage entries, the same type that IBundle
        /// returns.
        /// </summary>
        List<IBundlePackage> InstallationPlannedList { get; }

        /// <summary>
        /// The event carries a bool callback payload to a view, while callBack holds a separate
        /// Action&lt;bool&gt;.
        /// </summary>
        event EventHandler<ViewMessageCallbackEventArgs<bool>> ViewShowMessageWithCallback;

        void InvokeAction(LaunchAction action);

        void Detect();

        Action<bool> callBack { get; set; }
    }
}
