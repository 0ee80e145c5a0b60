namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IWirelessVocom2Adapter : IUwaAdapter
    {
    }
}
