/*
 * Holds a user's id with dealer, client, unit and language settings, and derives the user's role
 * flags from a remote authorization profile. Every constructor chains into the two-argument one,
 * which takes both service handles from a factory and, when no id is given, asks the security
 * service for the current user's id. The Type getter loads the flags lazily and caches them, so
 * the first call to any Is...User check may make the remote call.
 */
using System;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Proxies;

namespace SeldeVan.Waf.LoggedProductData.Domains.UserDomain
{
    public class User
    {
        private const string typeName = "SeldeVan.Waf.LoggedProductData.Domains.UserDomain.User";
        UserType type;
        /// <summary>
        /// The values are powers of two so that roles can be combined; Unknown (0) is the value the
        /// Type getter treats as not yet loaded.
        /// </summary>
        [Flags]
        public enum UserType
        {
            Unknown = 0,
            Normal = 1,
            Developer = 2,
            Design = 4
        }

        protected IService<ISecurityService> SecurityService { get; set; }
        protected IService<IUserAuthorizationService> UserAuthorizationService { get; set; }


        public string UserId { get; protected set; }

        public string DealerId { get; set; }
        public string ClientId { get; set; }
        public string Unit { get; set; }
        public string Language { get; set; }

        public UserType Type
        {
            get
            {
                // GetUserType never returns Unknown, so the profile is fetched only once; setting
                // Type to Unknown forces a new lookup on the next read.
                if (type == UserType.Unknown) type = GetUserType();
                return type;
            }
            set
            {
                type = value;
            }
        }

        public User()
            : this((string)null)
        {
        }

        public User(IServiceFactory serviceFactory)
            : this(null, serviceFactory)
        {
        }

        public User(string userId)
            : this(userId, new ServiceFactory())
        {
        }

        public User(string userId, IServiceFactory serviceFactory)
        {
            if (serviceFactory == null) throw new ArgumentNullException("serviceFactory");
            SecurityService = serviceFactory.GetSecurityService();
            UserAuthorizationService = serviceFactory.GetUserAuthorizationService();
            // A null or empty id stands for the current caller, whose id comes from the security
            // service.
            if (String.IsNullOrEmpty(userId))
                userId = SecurityService.Proxy.GetCurrentUserId(new UserIdRequest()).UserId;
            UserId = userId;
        }

        public bool IsNormalUser()
        {
            return ((Type & UserType.Normal) == UserType.Normal);
        }

        public bool IsDeveloperUser()
        {
            return ((Type & UserType.Developer) == UserType.Developer);
        }

        public bool IsDesignUser()
        {
            return ((Type & UserType.Design) == UserType.Design);
        }

        private UserType GetUserType()
        {
            Tracer.TraceVerboseEntered();

            AuthorizationProfileRequest request = new AuthorizationProfileRequest { UserID = UserId, ApplicationID = "R003" };

            SybeNia.Common.Entities.AuthorizationProfile authorizationProfile = UserAuthorizationService.Proxy.GetAuthorizationProfile(request);

            // The value starts as Normal, and Normal is removed below if any other role is added,
            // so Normal means no special authority. Authority ids other than the two matched here
            // are ignored.
            UserType userType = UserType.Normal;
            foreach (SybeNia.Common.Entities.Authority authority in authorizationProfile.Authorities)
            {
                switch (authority.ID)
                {
                    case "V90":
                        userType |= UserType.Developer;
                        break;
                    case "V91":
                        userType |= UserType.Design;
                        break;
                }
            }
            // Example: authorities V90 and V91 give Normal|Developer|Design = 7, and the XOR
            // clears Normal to leave 6. With neither authority the result stays 1.
            if (userType != UserType.Normal)
                userType ^= UserType.Normal;
            Tracer.TraceVerboseLeaving();
            return userType;
        }
    }
}
