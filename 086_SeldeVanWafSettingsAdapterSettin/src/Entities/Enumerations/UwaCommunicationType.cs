namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    public enum UwaCommunicationType
    {
        Unknown,
        UsbOnly,
        UsbAndDirectly,
        UsbAndAccessPoint
    }
}
