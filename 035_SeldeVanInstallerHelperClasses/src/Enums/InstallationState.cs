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
        ToInstall,
        ToUninstall,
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
