namespace SeldeVan.Waf.About.Domains.User
{
    /// <summary>The signed-in user as the About screen shows it: an RMI (independent operator) user by e-mail, others by user id.</summary>
    public class AboutUser
    {
        public AboutUser(string userId, string userEmail, bool isRMIUser)
        {
            this.UserId = userId;
            this.UserEmail = userEmail;
            this.IsRMIUser = isRMIUser;
        }

        public string UserId { get; private set; }

        public string UserEmail { get; private set; }

        public bool IsRMIUser { get; private set; }
    }
}
