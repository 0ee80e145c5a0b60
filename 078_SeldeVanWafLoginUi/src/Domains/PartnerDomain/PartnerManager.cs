/*
 * Picks the login policy from the partner authorization: a new OfflineAllowedPolicy when
 * IsOfflineAllowed is true, otherwise a new OnlineOnlyPolicy. The authorization is asked again on
 * every GetLoginPolicy call.
 */
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;


namespace SeldeVan.Waf.Login.Ui.Domains.PartnerDomain
{
    internal class PartnerManager : IPartnerManager
    {
        private readonly IPartnerAuthorization partnerAuthorization;

        public PartnerManager(IPartnerAuthorization partnerAuthorization)
        {
            this.partnerAuthorization = partnerAuthorization;

        }

        public ILoginPolicy GetLoginPolicy()
        {
            if (this.partnerAuthorization.IsOfflineAllowed())
            {
                return new OfflineAllowedPolicy();
            }
            return new OnlineOnlyPolicy();
        }
    }

}
