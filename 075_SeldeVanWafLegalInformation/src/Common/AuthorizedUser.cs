/*
 * Pairs the signed-in user with the development flag, which later selects developer contract files
 * over normal ones.
 */
using SeldeVan.Waf.LegalInformation.Domains.User;

namespace SeldeVan.Waf.LegalInformation.Common
{
    public class AuthorizedUser
    {
        public bool IsDevelopmentUser { get; private set; }

        public User CurrentUser { get; private set; }

        public AuthorizedUser(User user, bool development)
        {
            IsDevelopmentUser = development;
            CurrentUser = user;
        }
    }
}
