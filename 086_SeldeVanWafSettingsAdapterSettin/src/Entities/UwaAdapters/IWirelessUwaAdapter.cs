namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IWirelessUwaAdapter : IUwaAdapter
    {
    }
}
