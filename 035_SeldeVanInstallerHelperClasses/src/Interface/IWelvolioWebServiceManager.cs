namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IWelvolioWebServiceManager : IManager
    {
        bool Ping();
    }
}
