namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    public interface IConnectable
    {
        bool IsConnected { get; set; }
    }
}
