/*
 * Builds the logged-in user's profile from four WCF services obtained through the injected
 * factory. The security service supplies the user ID, the user data service supplies language and
 * unit, the partner data service supplies the dealer ID and the client service supplies the client
 * ID. An optional authorization check then replaces the user with a copy carrying the readout
 * permission. Every public entry point queries the services again and overwrites the single cached
 * currentUser. Each proxy is closed in a finally block, and failures on close are traced rather
 * than rethrown.
 */
using System;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Properties;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain
{
    internal class UserManager : IUserManager
    {
        // Service factory for instansiating different WCF services.
        private IServiceFactory serviceFactory;

        // The current logged in user
        private User currentUser;

        private const string _typeName = "UserManager";

        internal UserManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public User GetCurrentUser()
        {
            // Each call queries the services again. GetUserData creates the user with the
            // parameterless constructor, so CanReadoutLpd is true here; only
            // GetAuthorizedCheckedUser evaluates it.
            InitCurrentUser();

            return currentUser;
        }

        public User GetAuthorizedCheckedUser(string businessArea)
        {
            InitCurrentUser();

            // A null or empty business area skips the service call and yields false.
            // RefreshViewModel passes null when the product has no chassis ID.
            bool canReadOutLpd = CheckIfUserCanReadOutData(currentUser.UserId, businessArea);

            UpdateCurrentUser(canReadOutLpd);

            return currentUser;
        }

        /// <summary>
        /// CanReadoutLpd has a private setter, so the flag can only change by building a new User
        /// and copying the other five properties; a property added to User must be copied here or
        /// it will be lost.
        /// </summary>
        private void UpdateCurrentUser(bool canReadData)
        {
            User newUser = new User(canReadData);

            newUser.UserId = currentUser.UserId;
            newUser.ClientId = currentUser.ClientId;
            newUser.DealerId = currentUser.DealerId;
            newUser.Language = currentUser.Language;
            newUser.Unit = currentUser.Unit;

            currentUser = newUser;
        }

        private void InitCurrentUser()
        {
            string userId = GetCurrentUserId();

            // Precondition for everything below: without a user ID no other service is queried and
            // a WafException is raised.
            if (string.IsNullOrEmpty(userId))
            {
                throw new WafException(@"No user has logged in");
            }

            User user = GetUserData(userId);

            // GetUserData fills only Language and Unit; the identity fields are set here, each
            // through a separate service round trip.
            user.UserId = userId;
            user.DealerId = GetDealerId();
            user.ClientId = GetClientId();

            currentUser = user;
        }

        private string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();

            IService<ISecurityService> proxyService = serviceFactory.GetSecurityService();
            UserIdResponse response;

            try
            {
                UserIdRequest request = new UserIdRequest();
                // If this call throws, the exception propagates to the caller after the proxy is
                // closed, so the response is only read when the call succeeded.
                response = proxyService.Proxy.GetCurrentUserId(request);

                Tracer.TraceInformation(response.UserId);
            }
            finally
            {
                // Close errors are traced and swallowed so they cannot replace the result or hide
                // an exception already in flight from the try block.
                try
                {
                    proxyService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
            return response.UserId;
        }

        public User GetUserData(string userId)
        {
            Tracer.TraceVerboseEntered();

            IService<IUserDataService> proxyService = serviceFactory.GetUserDataService();
            User user;

            try
            {
                UserProfileRequest request = new UserProfileRequest();
                // The ID is sent upper-cased; a null ID would throw here, which InitCurrentUser
                // prevents by checking first.
                request.UserID = userId.ToUpper();

                Tracer.TraceVerbose("UserDataService request sent to Welvolio");

                UserProfile response = proxyService.Proxy.GetUserProfile(request);

                Tracer.TraceVerbose("UserDataService response received from Welvolio");

                user = new User();
                user.Language = response.PreferredLanguageCode;
                user.Unit = response.UnitSystem;

                Tracer.TraceInformation("User Language: {0}    User Unit: {1}", user.Language, user.Unit);
            }
            finally
            {
                try
                {
                    proxyService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
            return user;
        }

        private bool CheckIfUserCanReadOutData(string userId, string businessArea)
        {
            Tracer.TraceVerboseEntered();

            // Missing input means no permission, and no authorization service is created.
            if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(businessArea))
            {
                return false;
            }

            IService<IUserAuthorizationService> proxyService = serviceFactory.GetUserAuthorizationService();

            try
            {
                // The expected authority ID is the configured key prefix followed directly by the
                // business area, with no separator.
                string authId = Properties.Settings.Default.ManualReadoutKeyId;
                authId += businessArea;

                AuthorizationProfileRequest request = new AuthorizationProfileRequest();
                request.ApplicationID = Properties.Settings.Default.AuthorizationManualReadoutApplicationId;
                request.UserID = userId.ToUpper();
                AuthorizationProfile authprofile = proxyService.Proxy.GetAuthorizationProfile(request);

                Authorities auth = authprofile.Authorities;
                // String == is an ordinal, case-sensitive comparison; the first matching authority
                // returns true and the remaining ones are not examined.
                foreach (Authority authority in auth)
                {
                    if (authId == authority.ID)
                    {
                        Tracer.TraceVerboseLeaving();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                try
                {
                    proxyService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            Tracer.TraceVerboseLeaving();
            return false;
        }

        public string GetDealerId()
        {
            Tracer.TraceVerboseEntered();

            IService<IPartnerDataService> proxyService = serviceFactory.GetPartnerDataService();
            PartnerProfile response;

            try
            {
                // No user ID is placed on this request.
                PartnerRequest request = new PartnerRequest();

                Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");

                response = proxyService.Proxy.GetPartnerProfile(request);

                Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
            }
            finally
            {
                try
                {
                    proxyService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            // Reached only when the call succeeded; a service exception has already left the
            // method after the proxy was closed.
            Tracer.TraceInformation("PartnerID: {0}  PartnerName: {1}", response.PartnerId, response.PartnerName);

            Tracer.TraceVerboseLeaving();
            return response.PartnerId;
        }

        public string GetClientId()
        {
            Tracer.TraceVerboseEntered();

            IService<IClientService> proxyService = serviceFactory.GetClientService();
            ClientInfoResponse response;

            try
            {
                // As with the partner request, no user ID is set on this request.
                ClientInfoRequest request = new ClientInfoRequest();

                Tracer.TraceVerbose("GetClientId request sent to Welvolio");

                response = proxyService.Proxy.GetClient(request);

                Tracer.TraceVerbose("GetClientId response received from Welvolio");
            }
            finally
            {
                try
                {
                    proxyService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            // A response whose Id is null is traced and returned unchanged.
            Tracer.TraceInformation("Responde id : {0}", response.Id);

            Tracer.TraceVerboseLeaving();
            return response.Id;
        }
    }
}
