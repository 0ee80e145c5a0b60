using SeldeVan.Waf.Settings.AdapterSettings.Proxies;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    public interface IDomainManager
    {
        void SetServiceFactory(IServiceFactory factory);

        void Refresh();
    }
}
