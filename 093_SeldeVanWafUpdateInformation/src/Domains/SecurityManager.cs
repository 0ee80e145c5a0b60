/*
 * Resolves the signed-in user's id through the security service, looks up that user's partner id
 * and then the partner's business areas through the partner data service, and keeps only the areas
 * for which an authorisation lookup returns a category. One shared instance caches the service
 * factory, the security service proxy and the user id, while business areas are fetched anew on
 * every read. SetServiceFactory swaps in another factory, and Refresh clears the cached user id
 * and tells listeners that every property changed.
 */
using System.Collections.Generic;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.UpdateInformation.Proxies;
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.UpdateInformation.Domains
{
    /// <summary>
    /// Singleton class for managing security related data.
    /// </summary>
    internal class SecurityManager : NotifyPropertyChanged
    {
        private IServiceFactory serviceFactory;
        private IService<ISecurityService> securityService;
        private static SecurityManager instance = null;

        /// <summary>
        /// Cached user id, where null means not fetched yet, so a null answer from the service is
        /// requested again on the next read.
        /// </summary>
        private string currentUser;

        protected IServiceFactory ServiceFactory
        {
            get
            {
                // Falls back to the default factory on first use when SetServiceFactory has not
                // supplied one.
                if (this.serviceFactory == null)
                {
                    this.serviceFactory = new ServiceFactory();
                }

                return this.serviceFactory;
            }

            set
            {
                this.serviceFactory = value;
            }
        }

        protected IService<ISecurityService> SecurityService
        {
            get
            {
                if (this.securityService == null)
                {
                    // Created once from the factory current at first use, then reused for every
                    // later user id request.
                    this.securityService = this.ServiceFactory.GetSecurityService();
                }

                return this.securityService;
            }
        }

        /// <summary>
        /// Singleton instance of this class.
        /// </summary>
        public static SecurityManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SecurityManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Id of current user.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                if (this.currentUser == null)
                {
                    this.currentUser = this.GetCurrentUser();
                }

                return this.currentUser;
            }
        }

        /// <summary>
        /// List of available business areas.
        /// </summary>
        public List<string> BusinessAreas
        {
            get
            {
                // Not cached: each read makes a partner profile call, a business area call and one
                // authorisation lookup per area, so frequent binding reads repeat all of them.
                return this.GetBusinessAreas();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityManager"/> class.
        /// </summary>
        protected SecurityManager()
        {
            Tracer.TraceVerbose("SecurityManager is initialized.");
        }

        /// <summary>
        /// Set custom service factory.
        /// If the method is not called by the time the class properties or methods are used
        /// default service factory will be created.
        /// </summary>
        /// <param name="factory">Factory to be used to create service instances</param>
        public void SetServiceFactory(IServiceFactory factory)
        {
            this.ServiceFactory = factory;
            if (this.securityService != null)
            {
                this.securityService.Close();
                this.securityService = null;
            }

            // Drops the cached user id so the next read of CurrentUser asks the service again.
            this.Refresh();
        }

        /// <summary>
        /// Sets a new User Id.
        /// </summary>        
        public void Refresh()
        {
            Tracer.TraceVerboseEntered();

            this.currentUser = null;
            // An empty property name tells WPF bindings that all properties changed, so
            // CurrentUser and BusinessAreas are both read again.
            this.RaisePropertyChanged(string.Empty);

            Tracer.TraceVerboseLeaving();
        }

        private string GetCurrentUser()
        {           
            var request = new UserIdRequest();            
            UserIdResponse response = this.SecurityService.Proxy.GetCurrentUserId(request);
            return response.UserId;
        }

        private List<string> GetBusinessAreas()
        {
            Tracer.TraceVerboseEntered();
            List<string> businessAreas = new List<string>();
            // Reading CurrentUser triggers the security service call when no id is cached yet.
            string userId = this.CurrentUser;            
            string partner = this.GetPartnerId(userId);
            // GetPartnerId yields an empty string for an empty user id or a failed call, and then
            // no business area request is made and the empty list is returned.
            if (!string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(partner))
            {
                IService<IPartnerDataService> service = this.ServiceFactory.GetPartnerDataService();
                try
                {
                    var request = new PartnerRequest();
                    request.UserID = userId;
                    request.PartnerId = partner;
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    SybeNia.Common.Entities.BusinessAreas response = service.Proxy.GetBusinessAreas(request);
                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
                    for (int i = 0; i < response.Count; i++)
                    {
                        businessAreas.Add(response[i].Area);
                    }

                    // Example: if the service returns areas A, B and C and the authorisation
                    // lookup gives a category only for A, the result is just A.
                    businessAreas = this.FilterBusinessAreasByUser(userId, businessAreas);                   
                }
                catch (System.Exception ex)
                {
                    // Failures in the request, the copy loop or the filter are traced here and not
                    // rethrown to the caller.
                    Tracer.TraceException(ex, "Could not retrieve business areas, an empty list will be returned");
                }
                finally
                {
                    // Runs after success or failure, so the partner data service is closed
                    // whenever this request path was taken.
                    service.Close();
                }
            }

            Tracer.TraceVerboseLeaving(businessAreas);
            return businessAreas;
        }

        // Since Welvolio doesn't yet have a way to get business areas for all users, 
        // this function is used to get the user's team in order to get the user's
        // business areas until a service is setup in Welvolio.
        private List<string> FilterBusinessAreasByUser(string userId, List<string> businessAreaList)
        {
            // One authorisation object is built per filter call and reused for every area in the
            // list.
            IUserAuthorization assignedBusinessAreas = new UserAuthorizationWelvolio();
            List<string> filteredBusinessAreaList = new List<string>();            
            foreach (string businessArea in businessAreaList)
            {
                // An area is kept only when the lookup returns a non-empty category for this user,
                // so a null or empty category drops it.
                string team = assignedBusinessAreas.GetCategory(userId, businessArea);
                if (!string.IsNullOrEmpty(team))
                {
                    filteredBusinessAreaList.Add(businessArea);
                }
            }

            return filteredBusinessAreaList;
        }

        private string GetPartnerId(string userId)
        {
            // Stays empty for an empty user id and for any failed call, which GetBusinessAreas
            // treats as having no partner.
            string partnerId = string.Empty;
            if (!string.IsNullOrEmpty(userId))
            {
                IService<IPartnerDataService> service = this.ServiceFactory.GetPartnerDataService();
                // Any exception from the profile call is caught without tracing, leaving partnerId
                // empty.
                try
                {
                    var request = new PartnerRequest();
                    request.UserID = userId;
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    SybeNia.Common.Entities.PartnerProfile response = service.Proxy.GetPartnerProfile(request);
                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
                    partnerId = response.PartnerId;
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    service.Close();
                }
            }

            Tracer.TraceVerboseLeaving();
            return partnerId;
        }
    }
}
