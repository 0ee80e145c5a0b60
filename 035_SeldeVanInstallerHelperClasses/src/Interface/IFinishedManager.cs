/*
 * Tracks the final InstallationState and the collected Status entries, builds a result message,
 * and runs an installation check whose progress, check list and failure flag are exposed.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IFinishedManager : IManager
    {
        InstallationState State { get; }

        List<Status> InstallationStatuses { get; }

        string GetInstallationResultMessage();

        void AddStatus(Status status);

        /// <summary>
        /// IsNotVerifying is get-only, while InstallationCheckProgress and VerificationFailed can
        /// also be set from outside.
        /// </summary>
        bool IsNotVerifying { get; }

        void StartInstallationCheck();

        int InstallationCheckProgress { get; set; }

        ObservableCollection<Status> InstallationChecks { get; }

        bool VerificationFailed { get; set; }
    }
}
