namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IClupServiceModeManager : IManager
    {
    }
}
