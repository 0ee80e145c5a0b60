namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IUsbUwaAdapter : IUwaAdapter
    {
    }
}
