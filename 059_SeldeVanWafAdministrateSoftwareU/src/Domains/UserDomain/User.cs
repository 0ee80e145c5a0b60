using System.Collections.Generic;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain
{
    /// <summary>
    /// The logged-in user as UserAdapter builds it: ids and the authorizations by authority (business area) id.
    /// </summary>
    public class User
    {
        public string UserId { get; set; }

        public string PartnerId { get; set; }

        public string ClientId { get; set; }

        public Dictionary<string, UserAuthorization> UserAuthorizations { get; set; }

        /// <summary>
        /// The authorization the user holds for the business area; a user without one for that area gets one
        /// that grants nothing.
        /// </summary>
        public UserAuthorization GetUserAuthorization(string businessArea)
        {
            UserAuthorization authorization;
            if (businessArea != null && this.UserAuthorizations != null && this.UserAuthorizations.TryGetValue(businessArea, out authorization))
            {
                return authorization;
            }

            return new UserAuthorization();
        }
    }
}
