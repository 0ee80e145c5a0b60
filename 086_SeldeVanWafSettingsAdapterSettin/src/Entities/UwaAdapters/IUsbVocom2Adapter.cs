namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IUsbVocom2Adapter : IUsbUwaAdapter
    {
    }
}
