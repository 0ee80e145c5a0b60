namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// Exit codes of the helper checks.
    /// </summary>
    public enum ExitCodes
    {
        Success = 0,
        FailedAbort = 1
    }
}
