namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IContextManager : IManager
    {
    }
}
