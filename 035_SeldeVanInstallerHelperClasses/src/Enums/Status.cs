namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// Status of a service checked after the installation.
    /// </summary>
    public enum Status
    {
        Running = 0,
        Stopped,
        StartPending,
        StopPending
    }
}
