/*
 * Holds the signed-in user's identity, profile values and permission flags, as filled in by
 * UserManager, with IsNormalUser derived from the two chassis flags.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain
{
    public class User
    {
        public User()
        {
            this.IsDesignUser = false;
            this.IsDevelopmentUser = false;
        }

        public string UserId { get; set; }

        public string DealerId { get; set; }

        public string ClientId { get; set; }

        public string Unit { get; set; }

        public string Language { get; set; }

        public bool IsDevelopmentUser { get; set; }

        public bool IsDesignUser { get; set; }

        /// <summary>
        /// True only when the user has neither design nor development permission; both flags start
        /// false, so a freshly constructed User counts as normal.
        /// </summary>
        public bool IsNormalUser
        {
            get
            {
                return !IsDesignUser && !IsDevelopmentUser;
            }
        }

        public bool IsRMIProductVerificationRequired { get; set; }
    }
}
