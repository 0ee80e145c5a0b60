namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    /// <summary>
    /// Where an adapter's configuration comes from: the client's adapter list, the adapter itself or
    /// the persistent memory of the product service.
    /// </summary>
    public enum ConfigurationSource
    {
        Client,
        Adapter,
        PersistantMemory
    }
}
