/*
 * Plain data holder for a user's identity, dealer, client, unit and language, plus a flag saying
 * whether logged product data may be read out.
 */
namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain
{
    public class User
    {
        public string UserId { get; set; }

        public string DealerId { get; set; }

        public string ClientId { get; set; }

        public string Unit { get; set; }

        public string Language { get; set; }

        public bool CanReadoutLpd { get; private set; }

        public User()
            : this(true)
        {
        }

        public User(bool canReadOutData)
        {
            CanReadoutLpd = canReadOutData;
        }
    }
}
