/*
 * A login policy whose CanLoginOffline is always false. PartnerManager returns it when offline use
 * is not allowed.
 */
namespace SeldeVan.Waf.Login.Ui.Domains.PartnerDomain
{
    internal class OnlineOnlyPolicy: ILoginPolicy
    {
        public bool CanLoginOffline { get { return false; } }
    }
}
