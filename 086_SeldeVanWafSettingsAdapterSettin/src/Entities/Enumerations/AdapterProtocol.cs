namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    public enum AdapterProtocol
    {
        Unknown,
        Iso9141,
        Iso14230,
        Iso15765,
        SaeJ1587,
        SaeJ1939
    }
}
