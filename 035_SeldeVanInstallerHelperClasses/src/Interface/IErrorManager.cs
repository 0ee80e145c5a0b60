/*
 * Collects error messages in an observable ErrorList and exposes pre-install checks: a first
 * check, a second check against a required disk space, antivirus detection and a check for a
 * previous TT, plus a command to launch uninstallation.
 */
using GalaSoft.MvvmLight.Command;
using log4net;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using SeldeVan.Installer.VersionCheck;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IErrorManager : IManager
    {
        ObservableCollection<string> ErrorList { get; }

        RelayCommand LaunchUninstallationCommand { get; }
        TechToolInfo TTInfo { get; set; }
        bool DoUpgradeTTRemoval { get; set; }

        bool CheckForPreviousTT();

        bool UserPassedFirstCheck();

        void RunIsTTRemovalNeeded();

        bool UserHasAntiVirus();

        /// <summary>
        /// The requirement is passed as a long, matching the long sizes used by IBundlePackage and
        /// IInstallationType.
        /// </summary>
        bool UserPassedSecondCheck(long requiredDiskSpace);

        void AddError(string errorMessage);
    }
}
