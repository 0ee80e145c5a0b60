namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// State of a content update package.
    /// </summary>
    public enum UpdateState
    {
        Downloading = 0,
        Installing,
        Successful,
        Failed
    }
}
