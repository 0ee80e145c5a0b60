namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Client
{
    public interface IClientManager : IDomainManager
    {
        string ClientId { get; }
    }
}
