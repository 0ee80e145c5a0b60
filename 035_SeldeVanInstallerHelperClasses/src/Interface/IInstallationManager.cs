/*
 * Exposes the state of an installation session to the UI: launch action, busy flag, package
 * counters, download and installation progress, speed, messages and time estimates. A session is
 * started with a client id and stopped with Cancel.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IInstallationManager : IManager
    {
        LaunchAction InstallationLaunchAction { get; }

        bool IsBusy { get; }

        int TotalInstallationPackages { get; }

        int CurrentInstallationPackageNr { get; }

        /// <summary>
        /// Kilobyte counters are long, while the progress values, the speed and the
        /// remaining-seconds estimates are int.
        /// </summary>
        long CurrentKiloBytesDownloaded { get; }

        long TotalKiloBytesToDownload { get; }

        int DownloadSpeed { get; }

        int InstallationProgress { get; }

        int DownloadProgress { get; }

        string InstallationMessage { get; }

        string DownloadMessage { get; }

        string InstallationErrorMessage { get; }

        int InstallationEstimatedSecondsLeft { get; }

        int DownloadEstimatedSecondsLeft { get; }

        bool InstallationInterrupted { get; }

        string ClientID { get; }

        /// <summary>
        /// Same name and type as IInstallManager.PackageIDInstalled.
        /// </summary>
        string PackageIDInstalled { get; }

        event EventHandler<ViewMessageCallbackEventArgs<bool>> ViewShowMessageWithCallback;

        void Start(string clientID);

        void Cancel();

        /// <summary>
        /// The only settable member of this interface.
        /// </summary>
        bool UnistallVocom { get; set; }
    }
}
