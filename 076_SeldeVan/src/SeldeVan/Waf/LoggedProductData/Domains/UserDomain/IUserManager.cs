/*
 * Exposes the current User through one parameterless GetCurrentUser method.
 */
using SeldeVan.Waf.LoggedProductData.Domains.UserDomain.Common;


namespace SeldeVan.Waf.LoggedProductData.Domains.UserDomain
{
    public interface IUserManager
    {
        User GetCurrentUser();
        
    }
}
