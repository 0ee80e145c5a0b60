namespace SeldeVan.Waf.Login.Ui.Common
{
    /// <summary>The user id and password of a login; the change password window hands the new password back in Pwd.</summary>
    public class Credentials
    {
        public Credentials(string userId, string pwd)
        {
            UserId = userId;
            Pwd = pwd;
        }

        public string UserId { get; set; }

        public string Pwd { get; set; }
    }
}
