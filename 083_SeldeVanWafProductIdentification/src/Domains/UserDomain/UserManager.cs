/*
 * Fetches the signed-in user and partner data from remote services and answers authorization
 * questions for the UI. Each call opens a service through the injected factory, makes its request
 * and closes the service in a finally block, so the channel is released even when the request
 * throws. The current user is built lazily on the first read of CurrentUser and then cached for
 * the life of the instance. Most public methods read it, so their first call can trigger the whole
 * chain of user, profile, dealer, client and permission lookups. A business area counts as
 * authorized only when the user authorization gives the user a non-empty category for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.Utility.ServiceHelpers;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain
{
    internal class UserManager : IUserManager
    {
        /// <summary>
        /// Source of every service proxy and of the user authorization object; all remote work in
        /// this class goes through it.
        /// </summary>
        private readonly IServiceFactory serviceFactory;
        /// <summary>
        /// Cache behind CurrentUser; stays null until InitCurrentUser has finished every lookup.
        /// </summary>
        private User currentUser;

        /// <summary>
        /// This is the Activity Id for checking campaigns. (S_020 / A_001)
        /// </summary>
        private const string CampaignCheckActionId = "A_001";

        /// <summary>
        /// This is the Activity Id for Recall Remote Software Download. (S_020 / A_002)
        /// </summary>
        private const string RecallRemoteSoftwareDownloadActionId = "A_002";

        /// <summary>
        /// Takes only the factory; no service is contacted until a method or CurrentUser is used.
        /// </summary>
        internal UserManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Lazy accessor: the first read runs InitCurrentUser and later reads return the cached
        /// object. If initialization throws, for example WafException when no user is logged in,
        /// the cache stays null and the next read starts again from the beginning.
        /// </summary>
        public User CurrentUser
        {
            get
            {
                if (currentUser == null)
                {
                    InitCurrentUser();
                }
                return currentUser;
            }
        }

        /// <summary>
        /// Asks the security service whether the client is online and connected and returns that
        /// flag unchanged.
        /// </summary>
        public bool IsOnlineAndConnected()
        {
            Tracer.TraceVerboseEntered();

            var securityService = this.serviceFactory.GetSecurityService();


            OnlineAndConnectedRequest request;
            OnlineAndConnectedResponse response;
            try
            {
                request = new OnlineAndConnectedRequest();

                response = securityService.Proxy.IsOnlineAndConnected(request);
            }
            finally
            {
                // Closing in finally releases the channel even when the call fails; the exception
                // then propagates and the read of response below is never reached.
                securityService.Close();
            }
            
            var result = response.IsOnlineAndConnected;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Returns true only when the security service reports LoginMode.Online; any other login
        /// mode gives false.
        /// </summary>
        public bool IsLoggedinOnline()
        {
            Tracer.TraceVerboseEntered();

            var securityService = this.serviceFactory.GetSecurityService();


            LoginModeResponse result;

            try
            {
                result = securityService.Proxy.GetCurrentLoginMode(new LoginModeRequest());
            }
            finally
            {
                securityService.Close();
            }

            Tracer.TraceVerbose("Login Mode: '{0}'", result.LoginMode);
            var isOnlineLogin = result.LoginMode == LoginMode.Online;

            Tracer.TraceVerboseLeaving(isOnlineLogin);
            return isOnlineLogin;
        }

        /// <summary>
        /// Builds a Partner from the partner profile returned by the partner data service, or
        /// returns null without contacting the service when the current user id is empty.
        /// </summary>
        public Partner GetPartner()
        {
            Tracer.TraceVerboseEntered();

            Partner result = null;

            // Reading CurrentUser here may first run the full user initialization, which throws
            // when nobody is logged in.
            if (!String.IsNullOrEmpty(this.CurrentUser.UserId))
            {
                IService<IPartnerDataService> partnerService = this.serviceFactory.GetPartnerDataService();
                try
                {
                    PartnerRequest partnerRequest = new PartnerRequest();
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    var partner = partnerService.Proxy.GetPartnerProfile(partnerRequest);

                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");

                    // Fields are copied one to one so callers receive a local Partner instead of
                    // the service's data contract type.
                    result = new Partner();
                    result.MainBusinessArea = partner.MainBusinessArea;
                    result.PartnerId = partner.PartnerId;
                    result.PartnerName = partner.PartnerName;
                    result.PartnerStatus = partner.PartnerStatus;
                    result.TdiDealerNumber = partner.TdiDealerNumber;
                    result.TdiMarket = partner.TdiMarket;
                }
                finally
                {
                    partnerService.Close();
                }
            }
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Collects the values of partner settings whose ID is NONE_DLRMODELS, which the trace text
        /// describes as models hidden in the model dropdown. Returns an empty list, never null,
        /// when the user id is empty or the service returns no settings.
        /// </summary>
        public IList<string> GetNoneDlrModels()
        {
            Tracer.TraceVerboseEntered();

            var result = new List<string>();

            if (!String.IsNullOrEmpty(this.CurrentUser.UserId))
            {
                IService<IPartnerDataService> partnerService = this.serviceFactory.GetPartnerDataService();
                try
                {
                    PartnerRequest partnerRequest = new PartnerRequest();
                    var noneDlrModels = partnerService.Proxy.GetPartnerSettings(partnerRequest);

                    if (noneDlrModels == null)
                    {
                        Tracer.TraceVerbose("GetPartnerSettings returned no data");
                    }
                    else
                    {
                        Tracer.TraceVerbose("GetPartnerSettings returned {0} records", noneDlrModels.Count);

                        foreach (PartnerSetting line in noneDlrModels)
                        {
                            // The ID match ignores case, so "none_dlrmodels" also counts; every
                            // matching setting adds its value, duplicates included.
                            if (string.Compare(line.ID, "NONE_DLRMODELS", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                result.Add(line.Value);
                            }
                        }
                    }
                }
                finally
                {
                    // Unlike the other methods, a failure while closing is logged and swallowed
                    // here, so the models already collected are still returned.
                    try
                    {
                        partnerService.Close();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceVerbose("An error happened while trying to close the service: " + ex.Message);
                        Tracer.TraceException(ex);
                    }
                }
            }
            
            // Log the impact of the model exclusions
            if (result.Count > 0)
            {
                // Aggregate without a seed throws on an empty sequence, which the Count check
                // rules out; for values A, B and C it joins them as "A, B, C".
                Tracer.TraceInformation("The following models will be hidden in model dropdown list (impact, \"NONE_DLRMODELS\"): " + result.Aggregate((string i, string j) => (i + ", " + j))); 
            }
            else
            {
                Tracer.TraceInformation("No models will be hidden in the model dropdown list (impact, \"NONE_DLRMODELS\"");
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Returns the partner's business areas for which the current user has a non-empty
        /// category, in the order the partner service lists them. Example: partner areas X and Y
        /// where only X yields a category gives a list holding X alone.
        /// </summary>
        public IList<string> GetAuthorizedBusinessAreas()
        {
            Tracer.TraceVerboseEntered();

            // Obtained once and reused for every area checked in the loop.
            IUserAuthorization userAuthorization = this.serviceFactory.GetUserAuthorization();

            IList<string> result = new List<string>();
            // GetPartnerBusinessAreas reads CurrentUser, so this call can trigger user
            // initialization before the loop starts.
            IList<string> partnerBusinessAreas = GetPartnerBusinessAreas();

            foreach (string businessArea in partnerBusinessAreas)
            {
                string category = userAuthorization.GetCategory(this.CurrentUser.UserId, businessArea);
                if (!string.IsNullOrEmpty(category))
                {
                    result.Add(businessArea);
                    Tracer.TraceVerbose("User is authorized for '{0}'", businessArea);
                }
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Delegates with the fixed campaign-check action id; it differs from the recall check only
        /// in the id passed.
        /// </summary>
        public bool IsAuthorizedToCheckCampaigns(string businessArea)
        {
            return this.IsAuthorizedForActionId(CampaignCheckActionId, businessArea);
        }

        /// <summary>
        /// Same check as campaign authorization, using the recall remote software download action
        /// id instead.
        /// </summary>
        public bool IsAuthorizedToRecallRemoteSoftwareDownload(string businessArea)
        {
            return this.IsAuthorizedForActionId(RecallRemoteSoftwareDownloadActionId, businessArea);
        }

        /// <summary>
        /// Two steps: look up the user's category for the business area, then ask whether that
        /// category may perform the action. Without a category the answer is false and IsAuthorized
        /// is never called; the message text it returns is discarded.
        /// </summary>
        private bool IsAuthorizedForActionId(string actionId, string businessArea)
        {
            Tracer.TraceVerboseEntered(actionId, businessArea);

            bool isAuthorized = false;
            var userAuthorization = this.serviceFactory.GetUserAuthorization();
            string category = userAuthorization.GetCategory(this.CurrentUser.UserId, businessArea);

            if (!string.IsNullOrEmpty(category))
            {
                string messageText;
                isAuthorized = userAuthorization.IsAuthorized(category, actionId, out messageText);
            }

            Tracer.TraceVerboseLeaving(isAuthorized);
            return isAuthorized;
        }

        #region Private method s

        /// <summary>
        /// Builds the User in a fixed order: user id first, so a missing login fails before any
        /// other service call, then profile data, dealer id, client id, the two chassis permissions
        /// and the RMI flag.
        /// </summary>
        private void InitCurrentUser()
        {
            Tracer.TraceVerboseEntered();

            var userAuthorization = this.serviceFactory.GetUserAuthorization();

            string userId = GetCurrentUserId();

            if (string.IsNullOrEmpty(userId))
            {
                Tracer.TraceError("No user has logged in");
                // Throwing here leaves currentUser null, so every later read of CurrentUser
                // repeats this check and the service call behind it.
                throw new WafException("No user has logged in");
            }

            User user = new User() { UserId = userId };
            GetUserData(user);
            user.DealerId = GetDealerId();
            user.ClientId = GetClientId();
            user.IsDesignUser = userAuthorization.DesignChassisPermission(userId);
            user.IsDevelopmentUser = userAuthorization.DevelopmentChassisPermission(userId);
            user.IsRMIProductVerificationRequired = IsRMIProductVerificationRequired();

            // Assigned only after every lookup has succeeded, so a failure in any step never
            // leaves a partly filled user in the cache.
            currentUser = user;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets the id of the current user
        /// </summary>
        /// <returns>The user id</returns>
        private string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();

            Tracer.TraceVerboseEntered();

            // The id comes from the security service; a null or empty value here is what
            // InitCurrentUser treats as no user logged in.
            var securityService = this.serviceFactory.GetSecurityService();

            UserIdResponse response;
            try
            {
                response = securityService.Proxy.GetCurrentUserId(new UserIdRequest());

                Tracer.TraceInformation(response.UserId);
            }
            finally
            {
                securityService.Close();
            }
           
            
            string result = response.UserId;

            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Gets business areas in which the current user has partner authorization
        /// </summary>
        /// <returns>List of all authorized business areas</returns>
        private IList<string> GetPartnerBusinessAreas()
        {
            Tracer.TraceVerboseEntered();

            IList<string> result = new List<string>();

            // An empty user id gives an empty list with no service call.
            if (!String.IsNullOrEmpty(this.CurrentUser.UserId))
            {
                IService<IPartnerDataService> partnerService = this.serviceFactory.GetPartnerDataService();
                try
                {
                    var request = new PartnerRequest();
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    var allAreas = partnerService.Proxy.GetBusinessAreas(request);
                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");

                    // Every area the service returns is added without filtering or removing
                    // duplicates; GetAuthorizedBusinessAreas does the authorization filtering
                    // afterwards.
                    foreach (BusinessArea area in allAreas)
                    {
                        result.Add(area.Area);
                        Tracer.TraceVerbose("Partner is authorized for " + area.Area);
                    }
                }
                finally
                {
                    partnerService.Close();
                }
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Gets user data, i.e. language, unit, etc.
        /// </summary>
        /// <param name="user">The user to fill with profile data</param>
        private void GetUserData(User user)
        {
            Tracer.TraceVerboseEntered(user == null ? null : user.UserId);

            IService<IUserDataService> userService = this.serviceFactory.GetUserDataService();
            try
            {
                // The user id is sent upper-cased, while the User object keeps its original
                // casing.
                var getRequest = new UserProfileRequest() { UserID = user.UserId.ToUpper() };
                Tracer.TraceVerbose("UserDataService request sent to Welvolio");
                var userProfile = userService.Proxy.GetUserProfile(getRequest);
                Tracer.TraceVerbose("UserDataService response received from Welvolio");
                // Only the preferred language code and the unit system are taken from the profile.
                user.Language = userProfile.PreferredLanguageCode;
                user.Unit = userProfile.UnitSystem;

                Tracer.TraceInformation("{0} {1}", user.Language, user.Unit);
            }
            finally
            {
                userService.Close();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets the dealer id
        /// </summary>
        /// <returns>The dealer id, e.g. "135500"</returns>
        public string GetDealerId()
        {
            // The dealer id is the PartnerId of the partner profile, the same value GetPartner
            // exposes as Partner.PartnerId.
            Tracer.TraceVerboseEntered();

            IService<IPartnerDataService> partnerService = this.serviceFactory.GetPartnerDataService();

            PartnerProfile partner;

            try
            {
                PartnerRequest partnerRequest = new PartnerRequest();
                Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                partner = partnerService.Proxy.GetPartnerProfile(partnerRequest);
                Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
            }
            finally
            {
                partnerService.Close();
            }

            Tracer.TraceInformation(partner.PartnerId + " " + partner.PartnerName);

            string result = partner.PartnerId;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        private string GetClientId()
        {
            Tracer.TraceVerboseEntered();

            IService<IClientService> clientService = this.serviceFactory.GetClientService();

            ClientInfoResponse response;
            try
            {
                ClientInfoRequest request = new ClientInfoRequest();
                Tracer.TraceVerbose("GetClientId request sent to Welvolio");
                response = clientService.Proxy.GetClient(request);
                Tracer.TraceVerbose("GetClientId response received from Welvolio");
            }
            finally
            {
                clientService.Close();
            }

            // The client id is taken directly from the Id of the client service response.
            string result = response.Id;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        private bool IsRMIProductVerificationRequired()
        {
            Tracer.TraceVerboseEntered();
            IService<IPartnerDataService> partnerService = this.serviceFactory.GetPartnerDataService();
            // The partner data service is handed to the partner authorization wrapper, which asks
            // the partner side which product verification type applies.
            var partnerAuthorization = new PartnerAuthorizationWelvolio(partnerService);
            ProductVerificationType productVerificationType = partnerAuthorization.ProductVerificationRequired();

            Tracer.TraceVerbose("Verification type " + productVerificationType.ToString());
            // True only for the RMI verification type; every other value gives false.
            bool result = (productVerificationType == ProductVerificationType.RMI);

            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        #endregion
    }
}
