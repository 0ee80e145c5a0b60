namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// State of the installation (set by the state manager and the install manager).
    /// </summary>
    public enum InstallationState
    {
        Install = 0,
        Installed,
        Installing,
        Uninstall,
        Uninstalling,
        // the state manager's launch-action states are the same states as Install/Uninstall
        ToInstall = Install,
        ToUninstall = Uninstall,
        Modify,
        Completed,
        Cancelled,
        Failed,
        FailureRollback,
        FailureRollbackUninstall,
        WaitingRollback,
        WaitingRollbackUninstall,
        UninstallCancelled,
        UninstallFailed,
        BabyTech
    }
}
