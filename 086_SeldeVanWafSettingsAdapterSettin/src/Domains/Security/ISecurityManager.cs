namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Security
{
    public interface ISecurityManager : IDomainManager
    {
        string CurrentUser { get; }
    }
}
