/*
 * Tracks whether the bootstrapper is installing or uninstalling and turns that into a cancelled or
 * failed outcome, raising InstallationResultMessageUpdated after each call.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
	public class StateManager : ManagerBase, IStateManager
	{
		#region Properties

		public InstallationState State { get; private set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Launch actions other than Install and Uninstall leave State unchanged, though both
		/// events are still raised.
		/// </summary>
		public void SetLaunchAction(LaunchAction launchAction)
		{
			if(launchAction == LaunchAction.Install)
			{
				State = InstallationState.ToInstall;
			}

			if(launchAction == LaunchAction.Uninstall)
			{
				State = InstallationState.ToUninstall;
			}

			RaisePropertyChanged("InstallationResultMessageUpdated");
			RaisePropertyChanged("State");
		}

		/// <summary>
		/// Only ToInstall and ToUninstall change, e.g. ToUninstall becomes UninstallCancelled; any
		/// other state stays as it is, and no State event is raised here.
		/// </summary>
		public void SetCancelled()
		{
			if (State == InstallationState.ToInstall)
			{
				State = InstallationState.Cancelled;
			}

			if (State == InstallationState.ToUninstall)
			{
				State = InstallationState.UninstallCancelled;
			}

			RaisePropertyChanged("InstallationResultMessageUpdated");
		}

		public void SetFailed()
		{
			if (State == InstallationState.ToInstall)
			{
				State = InstallationState.Failed;
			}

			if (State == InstallationState.ToUninstall)
			{
				State = InstallationState.UninstallFailed;
			}

			RaisePropertyChanged("InstallationResultMessageUpdated");
		}

		#endregion Methods
	}
}
