/*
 * Tracks an InstallationState that, through this interface, changes only via a WiX LaunchAction or
 * by being marked cancelled or failed.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IStateManager : IManager
    {
        InstallationState State { get; }

        void SetLaunchAction(LaunchAction launchAction);

        void SetCancelled();

        void SetFailed();
    }
}
