namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// Exit codes of the SybeNia synchronization program.
    /// </summary>
    public enum SybeNiaSyncStatusCode
    {
        Succeeded = 0,
        SyncUserLoginFailed = 1,
        SyncFailed = 2,
        SyncIncorrectArguments = 3,
        SyncUserLoginSucceeded = 4,
        SyncCriticalError = 10,
        SyncUnknownStatus = 11
    }
}
