namespace SeldeVan.Waf.Login.Ui.Domains.PartnerDomain
{
    public interface IPartnerManager
    {
        ILoginPolicy GetLoginPolicy();
    }
}
