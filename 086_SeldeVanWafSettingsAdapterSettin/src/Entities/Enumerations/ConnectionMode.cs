namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    /// <summary>
    /// How an adapter is connected. The service's values (Auto, Usb, Wifi) convert by name
    /// (ConvertEnumvalue); Wireless is the domain's name for a WLAN connection.
    /// </summary>
    public enum ConnectionMode
    {
        None,
        Auto,
        Usb,
        Wifi,
        Wireless = Wifi
    }
}
