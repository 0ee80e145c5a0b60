/*
 * Holds a user's identity and preferences. Only UserId is fixed at construction; the rest are
 * settable and stay null or default until filled in.
 */
namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
    public class User
    {
        public User(string userId)
        {
            UserId = userId;
        }

        public string UserId { get; private set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PrimaryLanguage { get; set; }
        public string SecondaryLanguage { get; set; }
        public string UnitSystem { get; set; }
        public string UiStyleCategory { get; set; }
        public AuthenticationMethod AuthenticationMethod { get; set; }
    }
}
