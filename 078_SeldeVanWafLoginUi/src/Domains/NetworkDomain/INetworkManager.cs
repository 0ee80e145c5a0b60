namespace SeldeVan.Waf.Login.Ui.Domains.NetworkDomain
{
    public interface INetworkManager
    {
        bool IsLoggedInToSecurityService();
    }
}
