using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Rp1210Adapters
{
    public interface IRp1210Adapter : IAdapter, IObserver
    {
    }
}
