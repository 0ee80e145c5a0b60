namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    public enum UwaConnectionMode
    {
        Usb,
        Wlan
    }
}
