/*
 * User service proxy contract: per-user languages and unit system, dealer and client ids that take
 * no user, and closing.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService
{
    internal interface IUserServiceProxy
    {
        string GetPrimaryLanguage(string userId);
        string GetSecondaryLanguage(string userId);
        string GetDealerId();
        string GetClientId();
        string GetUnitSystem(string userId);
        void Close();
    }
}
