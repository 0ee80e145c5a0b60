/*
 * Gets a user profile. A factory creates the service.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.User
{
    internal interface IUserService
    {
        IUserProfile GetUserProfile();
    }

    internal interface IUserServiceFactory
    {
        IUserService Create();
    }
}
