namespace SeldeVan.TechTool2.InstallationCheck.ViewModel
{
    /// <summary>
    /// View model of the installation check view.
    /// </summary>
    public interface IInstallationCheckViewModel
    {
    }
}
