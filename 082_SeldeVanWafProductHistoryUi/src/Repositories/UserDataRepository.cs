/*
 * Looks up facts about the logged-in user through two services from the injected factory: the
 * security service for the current user id, and the user data service for that user's profile. A
 * caller first gets the id from GetCurrentUserId and then passes it to the language and
 * unit-system getters. Each getter fetches the whole profile again and reads one field from it.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    using System;

    using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductHistory.Ui.Proxies;

    internal class UserDataRepository : IUserDataRepository
    {
        private readonly IServiceFactory serviceFactory;

        public UserDataRepository(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();

            var service = this.serviceFactory.GetSecurityService();
            try
            {
                var client = service.Proxy;
                var userIdResponse = client.GetCurrentUserId(new UserIdRequest());

                // Null and empty ids are both treated as no user being logged in, so callers never
                // receive an empty id from this method.
                if (string.IsNullOrEmpty(userIdResponse.UserId))
                {
                    throw new ApplicationException("No user logged in.");
                }

                var userId = userIdResponse.UserId;
                Tracer.TraceVerboseLeaving();

                return userId;
            }
            finally
            {
                service.Close();
            }
        }

        public string GetUserPreferredLanguageCode(string userId)
        {
            Tracer.TraceVerboseEntered();

            var userProfile = this.GetUserProfile(userId);
            // A null or empty PreferredLanguageCode is returned as an empty string, so callers
            // only need to test for empty.
            var preferredLanguageCode = "";
            if (!string.IsNullOrEmpty(userProfile.PreferredLanguageCode))
            {
                preferredLanguageCode = userProfile.PreferredLanguageCode;
            }

            Tracer.TraceVerboseLeaving();

            return preferredLanguageCode;
        }

        public string GetUserUnitSystem(string userId)
        {
            Tracer.TraceVerboseEntered();

            var userProfile = this.GetUserProfile(userId);
            var unitSystem = "";
            if (!string.IsNullOrEmpty(userProfile.UnitSystem))
            {
                unitSystem = userProfile.UnitSystem;
            }

            Tracer.TraceVerboseLeaving();
            return unitSystem;
        }

        /// <summary>
        /// Opens a user data service wrapper for each call and closes it in finally, including when
        /// GetUserProfile throws; the profile is returned as the service sent it.
        /// </summary>
        private SybeNia.Common.Entities.UserProfile GetUserProfile(string userId)
        {
            var request = new SybeNiaWcfServiceLibrary.UserProfileRequest { UserID = userId };
            var service = this.serviceFactory.GetUserDataService();
            try
            {
                var client = service.Proxy;

                SybeNia.Common.Entities.UserProfile result = client.GetUserProfile(request);

                return result;
            }
            finally
            {
                service.Close();
            }
        }
    }
}
