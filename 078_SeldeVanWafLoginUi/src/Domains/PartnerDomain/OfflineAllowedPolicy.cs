/*
 * A login policy whose CanLoginOffline is always true. PartnerManager picks it when offline use is
 * allowed.
 */
namespace SeldeVan.Waf.Login.Ui.Domains.PartnerDomain
{
    internal class OfflineAllowedPolicy : ILoginPolicy
    {
        public bool CanLoginOffline { get { return true; } }
    }

}
