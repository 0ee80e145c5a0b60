namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    public enum AccessPointSecurityMode
    {
        Unknown,
        Wep,
        Wpa,
        Radius
    }
}
