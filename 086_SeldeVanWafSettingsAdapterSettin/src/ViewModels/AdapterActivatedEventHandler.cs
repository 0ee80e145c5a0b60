namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void AdapterActivatedEventHandler(object sender, string adapterName);
}
