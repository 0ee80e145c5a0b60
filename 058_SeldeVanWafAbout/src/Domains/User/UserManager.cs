using System;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.About.Proxies;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.About.Domains.User
{
    /// <summary>
    /// The signed-in user: the id from the security service, the e-mail and authentication kind from the user's profile
    /// in the local user store (SybeNia user data service).
    /// </summary>
    public class UserManager
    {
        /// <summary>The profile's Authentication value of a user signed in through the RMI (independent operator) portal.</summary>
        private const string RmiAuthentication = "RMI";

        private static UserManager instance;

        private readonly IServiceFactory serviceFactory;

        public UserManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public static UserManager Instance
        {
            get { return instance ?? (instance = new UserManager(new ServiceFactory())); }
        }

        public string CurrentUserId
        {
            get
            {
                IService<ISecurityService> service = this.serviceFactory.GetSecurityService();
                try
                {
                    UserIdResponse response = service.Proxy.GetCurrentUserId(new UserIdRequest());
                    return response == null ? null : response.UserId;
                }
                finally
                {
                    service.Close();
                }
            }
        }

        public AboutUser CurrentUser
        {
            get
            {
                string userId = CurrentUserId;
                IService<IUserDataService> service = this.serviceFactory.GetUserDataService();
                try
                {
                    SybeNia.Common.Entities.UserProfile profile = service.Proxy.GetUserProfile(new UserProfileRequest { UserID = userId });
                    bool isRmiUser = profile != null && !string.IsNullOrEmpty(profile.Email) &&
                                     string.Equals(profile.Authentication, RmiAuthentication, StringComparison.OrdinalIgnoreCase);

                    return new AboutUser(userId, profile == null ? null : profile.Email, isRmiUser);
                }
                finally
                {
                    service.Close();
                }
            }
        }
    }
}
