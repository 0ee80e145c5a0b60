using System.Collections.Generic;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain
{
    /// <summary>
    /// What the user may do in one business area (from the user category matrix, see UserAdapter).
    /// </summary>
    public class UserAuthorization
    {
        public bool CanRefresh { get; set; }
        public bool CanUpdate { get; set; }
        public bool CanReplace { get; set; }
        public bool CanUseKit { get; set; }
        public bool CanUseCampaign { get; set; }
        public bool CanForceVda { get; set; }
        public bool CanProgramStoredEsw { get; set; }
        public bool CanChangeLanguage { get; set; }
        public bool CanUseServiceKit { get; set; }
        public bool IsDevelopmentUser { get; set; }
        public bool IsDesignUser { get; set; }
        public IList<NodeId> RestrictedToNodes { get; set; }
        public IList<string> RestrictedToProductIds { get; set; }
    }
}
