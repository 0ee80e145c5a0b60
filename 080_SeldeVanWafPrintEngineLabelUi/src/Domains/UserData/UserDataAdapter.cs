/*
 * Builds the current user's profile once, while the adapter is being constructed, by asking four
 * services in turn. The security service gives the user id, the user data service the unit system,
 * the partner data service the dealer id and the client service the client id. The result is kept
 * in CurrentUser. Construction therefore needs every one of these services to answer, and it
 * throws when no user is logged in.
 */
using System;
using System.Threading;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData
{
    /// <summary>
    /// Defines the current user.
    /// </summary>
    public class User
    {
        #region Properties
        /// <summary>
        /// Gets the user identity.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets the dealer identity.
        /// </summary>
        public string DealerId { get; set; }

        /// <summary>
        /// Gets the client identity.
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets the user currently unit.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets the current language.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Indicates if the user is a development user.
        /// </summary>
        public bool IsDevelopmentUser { get; private set; }
        #endregion
    }

    /// <summary>
    /// Defines the default implementation for the <see cref="IUserDataAdapter"></see> contract.
    /// </summary>
    public class UserDataAdapter : IUserDataAdapter
    {
        /// <summary>
        /// Used only during construction; each lookup gets its own client from it.
        /// </summary>
        private readonly Proxies.IServiceFactory _serviceFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserDataAdapter"/> class.
        /// </summary>
        /// <param name="serviceFactory">The service factory component.</param>
        public UserDataAdapter(Proxies.IServiceFactory serviceFactory)
        {
            _serviceFactory = serviceFactory;
            // Runs inside the constructor, so any service failure surfaces as an exception from
            // new UserDataAdapter and no instance is created.
            InitCurrentUser();
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        public User CurrentUser { get; private set; }

        private void InitCurrentUser()
        {
            Tracer.TraceVerboseEntered();
            var userId = GetCurrentUserId();
            // A null or empty id stops construction before the other services are asked.
            if (string.IsNullOrEmpty(userId)) { throw new InvalidOperationException("No user has logged in"); }
            // The user id is fetched first because GetUnit needs it. The initializer then calls
            // GetUnit, GetDealerId and GetClientId in that order. Language is the UI culture name
            // of the calling thread, for example en-GB.
            CurrentUser = new User
            {
                UserId = userId,
                Language = Thread.CurrentThread.CurrentUICulture.Name,
                Unit = GetUnit(userId),
                DealerId = GetDealerId(),
                ClientId = GetClientId()
            };
            Tracer.TraceVerboseLeaving();
        }

        private string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();
            var securityClient = _serviceFactory.GetSecurityService();
            try
            {
                var response = securityClient.Proxy.GetCurrentUserId(new UserIdRequest());
                Tracer.TraceInformation("Current user: {0}", response.UserId);
                Tracer.TraceVerboseLeaving();
                return response.UserId;
            }
            finally
            {
                // Closing in finally releases the client whether the call succeeds or throws;
                // GetUnit and GetDealerId follow the same pattern.
                securityClient.Close();
            }
        }

        private string GetUnit(string userId)
        {
            Tracer.TraceVerboseEntered();
            var userDataClient = _serviceFactory.GetUserDataService();
            try
            {
                // The id is upper-cased before the profile lookup, so abc1 is sent as ABC1.
                var response = userDataClient.Proxy.GetUserProfile(new UserProfileRequest { UserID = userId.ToUpper() });
                Tracer.TraceInformation("UserDataService response: {0}", response.UnitSystem);
                Tracer.TraceVerboseLeaving();
                return response.UnitSystem;
            }
            finally
            {
                userDataClient.Close();
            }
        }

        private string GetDealerId()
        {
            Tracer.TraceVerboseEntered();
            var partnerDataClient = _serviceFactory.GetPartnerDataService();
            try
            {
                var response = partnerDataClient.Proxy.GetPartnerProfile(new PartnerRequest());
                Tracer.TraceInformation("PartnerDataService response: {0}, {1}", response.PartnerId, response.PartnerName);
                Tracer.TraceVerboseLeaving();
                return response.PartnerId;
            }
            finally
            {
                partnerDataClient.Close();
            }
        }

        private string GetClientId()
        {
            Tracer.TraceVerboseEntered();
            var serviceClient = _serviceFactory.GetClientService();
            try
            {
                var response = serviceClient.Proxy.GetClient(new ClientInfoRequest());
                Tracer.TraceInformation("Response Id: {0}", response.Id);
                Tracer.TraceVerboseLeaving();
                return response.Id;
            }
            finally
            {
                serviceClient.Close();
            }
        }
    }
}
