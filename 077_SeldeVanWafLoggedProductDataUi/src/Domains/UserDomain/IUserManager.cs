/*
 * Contract returning the current user, or a user checked as authorized for a business area.
 */
namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain
{
    public interface IUserManager
    {
        User GetCurrentUser();

        User GetAuthorizedCheckedUser(string businessArea);
    }
}
