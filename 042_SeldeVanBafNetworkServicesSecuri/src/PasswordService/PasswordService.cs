using System.Linq;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.Proxies.UserServices;

namespace SeldeVan.Baf.NetworkServices.SecurityService.PasswordService
{
    /// <summary>
    /// Changes a user's password at the central user services (046's UserServices26 SOAP client, address from
    /// 046's setting ChangePasswordUrl).
    /// </summary>
    public class PasswordService : IPasswordService
    {
        private readonly IUserServices26 userServices;

        public PasswordService(IUserServices26 userServices)
        {
            this.userServices = userServices;
        }

        public void ChangePassword(string userId, string oldPassword, string newPassword)
        {
            ResponseType response = userServices.ChangePassword(new ChangePasswordRequestType(userId, newPassword, oldPassword));
            if (response == null || response.Status == StatusCodeEnum.Failure)
            {
                string reason = response == null || response.ErrorMessage == null
                    ? string.Empty
                    : string.Join(" ", response.ErrorMessage.Select(m => m.Value));
                throw new UnableToChangePasswordException(string.Format("The user services did not change the password of user {0}: {1}", userId, reason));
            }
        }
    }

    public class PasswordServiceFactory : IPasswordServiceFactory
    {
        public IPasswordService CreatePasswordService()
        {
            return new PasswordService(new UserServices26());
        }
    }
}
