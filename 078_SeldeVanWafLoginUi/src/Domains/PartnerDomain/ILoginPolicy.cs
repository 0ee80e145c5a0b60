namespace SeldeVan.Waf.Login.Ui.Domains.PartnerDomain
{
    /// <summary>What the partner allows at login: offline (local user store) login or only central login.</summary>
    public interface ILoginPolicy
    {
        bool CanLoginOffline { get; }
    }
}
