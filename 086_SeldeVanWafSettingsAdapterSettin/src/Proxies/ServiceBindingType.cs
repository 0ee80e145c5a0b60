namespace SeldeVan.Waf.Settings.AdapterSettings.Proxies
{
    public enum ServiceBindingType
    {
        BasicHttp,
        NetNamedPipe,
        WsDualHttp
    }
}
