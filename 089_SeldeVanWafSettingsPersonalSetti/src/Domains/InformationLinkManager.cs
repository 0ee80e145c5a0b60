/*
 * Wraps the information-link remote service so callers can get business-area applications, the
 * companies that use an application, and each user's online or offline preference per company.
 * Every call goes through a service proxy that is created on first use from a replaceable factory
 * and then cached, and one shared manager is reached through Instance. Overloads that take no user
 * id ask SecurityManager.Instance for the current user and pass it on, so a null or empty id from
 * there ends in ArgumentNullException. Storing a user's preferences replaces them unless the
 * caller says otherwise: the existing rows are deleted first, then one row per application and
 * related company is inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;


using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Waf.InformationLinkService.Services;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink;
using SeldeVan.Waf.Settings.PersonalSettings.Proxies;


namespace SeldeVan.Waf.Settings.PersonalSettings.Domains
{
    /// <summary>
    /// Only subclasses can construct it, because the constructor is protected; other code uses the
    /// instance held by Instance.
    /// </summary>
    public class InformationLinkManager
    {
        #region Private Fields

        private IServiceFactory serviceFactory;
        #endregion

        #region Internal Properties

        /// <summary>
        /// If no factory was set, the first read creates a default ServiceFactory. The factory is
        /// consulted only when InformationLinkService has no cached proxy.
        /// </summary>
        internal IServiceFactory ServiceFactory
        {
            get
            {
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

        internal IService<IInformationLinkService> informationLinkService;
        /// <summary>
        /// Builds the service wrapper from ServiceFactory on first use and reuses it for every
        /// later call. Setting it to null makes the next access build a new one from whichever
        /// factory is current at that moment.
        /// </summary>
        protected IService<IInformationLinkService> InformationLinkService
        {
            get
            {
                if (this.informationLinkService == null)
                {
                    this.informationLinkService = this.ServiceFactory.GetInformationLinkService();
                }

                return this.informationLinkService;
            }

            set
            {
                this.informationLinkService = value;
            }
        }

        #endregion

        #region Public Properties

        private static InformationLinkManager instance;
        public static InformationLinkManager Instance
        {
            get
            {
                // Created on first access and kept afterwards; nothing in this class clears it.
                if (instance == null)
                {
                    instance = new InformationLinkManager();
                }

                return instance;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Prevents anyone from creating an instance of this class.
        /// </summary>
        protected InformationLinkManager()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the service factory used by the InformationLinkManager to get instances of the Information Link Service.
        /// <para>Note: Calling this method is optional. If this method is not called, the InformationLinkManager will use SeldeVan.Waf.Settings.PersonalSettings.Proxies.ServiceFactory by default to create instances of the Information Link Service.</para>
        /// </summary>
        /// <param name="factory">The new IServiceFactory to use.</param>
        public void SetServiceFactory(IServiceFactory factory)
        {
            // The check runs before any state changes, so a null argument leaves both the factory
            // and the cached service as they were.
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            this.ServiceFactory = factory;         // Retain service factory for the next time the Information Link Service is needed.
            this.InformationLinkService = null;    // Force the Information Link Service to be created with the new service factory.
        }

        /// <summary>
        /// Gets all of the BusinessAreaApplication objects from the InformationLinkService.
        /// </summary>
        /// <returns>All of the BusinessAreaApplication objects.</returns>
        public IEnumerable<Entities.InformationLink.BusinessAreaApplication> GetBusinessAreaApplications()
        {
            GetBALinkApplicationsRequest request = new GetBALinkApplicationsRequest();
            GetBALinkApplicationsResponse response = this.InformationLinkService.Proxy.GetBALinkApplications(request);

            // A missing list is logged and turned into an empty result, so callers can enumerate
            // the result without a null check.
            if (response.BusinessAreaLinkApplicationsList == null)
            {
                Tracer.TraceWarning("A null collection was returned by IInformationLinkService.GetBALinkApplications()");
                return new List<Entities.InformationLink.BusinessAreaApplication>();
            }

            // The projection is deferred, so each enumeration of the returned sequence builds new
            // BusinessAreaApplication wrappers from the service's list.
            return response.BusinessAreaLinkApplicationsList.Select((app) => new Entities.InformationLink.BusinessAreaApplication(app));
        }

        /// <summary>
        /// Gets a list of company ids using the specified application.
        /// </summary>
        /// <param name="application">The application to get the companies for.</param>
        /// <returns>The ids for the companies using the specified application.</returns>
        public IEnumerable<int> GetCompaniesUsingApplication(Entities.InformationLink.BusinessAreaApplication application)
        {
            if (application == null)
            {
                throw new ArgumentNullException("application");
            }

            // Only the id is used, so this gives the same result as calling the id overload
            // directly.
            return this.GetCompaniesUsingApplication(application.ApplicationId);
        }

        /// <summary>
        /// Gets a list of company ids using the specified application.
        /// </summary>
        /// <param name="applicationId">The id of the application to get the companies for.</param>
        /// <returns>The ids for the companies using the specified application.</returns>
        public IEnumerable<int> GetCompaniesUsingApplication(int applicationId)
        {
            GetCompanyBALinkApplicationsRequest request = new GetCompanyBALinkApplicationsRequest()
            {
                BALinkApplicationId = applicationId,
            };

            GetCompanyBALinkApplicationsResponse response = this.InformationLinkService.Proxy.GetCompanyBALinkApplications(request);

            if (response.CompanyBALinkApplicationsList == null)
            {
                Tracer.TraceWarning("A null collection was returned by IInformationLinkService.GetCompanyBALinkApplications()");
                return new List<int>();
            }

            // Yields one id per entry the service returned, in the service's order and without
            // removing duplicates; the projection is deferred like the one in
            // GetBusinessAreaApplications.
            return response.CompanyBALinkApplicationsList.Select((CompanyBALinkApplications company) => company.CompanyId);
        }

        /// <summary>
        /// Gets the UserConnectivitySettings for the current user and specified company.
        /// </summary>
        /// <param name="companyId">The id of the company.</param>
        /// <returns>The ConnectivityPreference.</returns>
        public ConnectivityPreference GetConnectivityPreference(int companyId)
        {
            // The user id is fetched from the security service on every call, so one call here
            // makes two or three remote requests.
            return this.GetConnectivityPreference(SecurityManager.Instance.GetCurrentUserId(), companyId);
        }

        /// <summary>
        /// Gets the UserConnectivitySettings for the specified user and company.
        /// </summary>
        /// <param name="userId">The id of the user.</param>
        /// <param name="companyId">The id of the company.</param>
        /// <returns>The ConnectivityPreference.</returns>
        public ConnectivityPreference GetConnectivityPreference(string userId, int companyId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            GetUserConnectivitySettingsRequest request = new GetUserConnectivitySettingsRequest()
            {
                UserId = userId,
            };

            GetUserConnectivitySettingsResponse response = this.InformationLinkService.Proxy.GetUserConnectivitySettings(request);

            // There are three outcomes. A stored row for the company decides the answer first,
            // then the service's UseOfflineSetting answer, and Unknown comes back only when the
            // user has no stored rows at all. For example, with rows for companies 3 and 7, asking
            // for 7 reads that row's UseOffline flag, asking for 5 makes the extra
            // UseOfflineSetting call, and a user with no rows gets Unknown without that call.
            if (response.UserConnectivitySettingsList.Count > 0)
            {
                // Find returns the first matching row, so if several rows share this company id,
                // only the earliest one counts.
                UserConnectivitySettings companySettings = response.UserConnectivitySettingsList.Find((UserConnectivitySettings settings) => settings.CompanyId == companyId);

                if (companySettings != null)
                {
                    return companySettings.UseOffline ? ConnectivityPreference.Offline : ConnectivityPreference.Online;
                }

                // Reached only when the user has stored rows but none for this company; the
                // service then supplies the offline flag for this user and company pair.
                UseOfflineSettingRequest uosrequest = new UseOfflineSettingRequest()
                {
                    CompanyId = companyId,
                    UserId = userId
                };

                bool uosresponse = this.InformationLinkService.Proxy.UseOfflineSetting(uosrequest);

                return uosresponse ? ConnectivityPreference.Offline : ConnectivityPreference.Online;
            }

            return ConnectivityPreference.Unknown;
        }

        /// <summary>
        /// Deletes the UserConnectivitySettings for the specified user.
        /// </summary>
        /// <param name="userId">The id of the user.</param>
        public void DeleteUserConnectivitySettings(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            // The request carries only the user id, with no company filter.
            DeleteUserConnectivitySettingsRequest request = new DeleteUserConnectivitySettingsRequest()
            {
                UserId = userId,
            };

            this.InformationLinkService.Proxy.DeleteUserConnectivitySettings(request);
        }

        /// <summary>
        /// Inserts the UserConnectivitySettings for the current user based on the specified business area applications.
        /// </summary>
        /// <param name="applications">The business area applications.</param>
        public void InsertUserConnectivitySettings(IEnumerable<IApplication> applications)
        {
            // A null or empty current-user id reaches the three-argument overload and throws
            // ArgumentNullException there.
            this.InsertUserConnectivitySettings(SecurityManager.Instance.GetCurrentUserId(), applications);
        }

        /// <summary>
        /// Inserts the UserConnectivitySettings for the specified user based on the specified business area applications.
        /// </summary>
        /// <param name="userId">The id of the user.</param>
        /// <param name="applications">The business area applications.</param>
        public void InsertUserConnectivitySettings(string userId, IEnumerable<IApplication> applications)
        {
            // Passes true, so this overload always deletes the user's existing rows before
            // inserting new ones.
            this.InsertUserConnectivitySettings(true, userId, applications);
        }

        /// <summary>
        /// With deleteCurrent false, the new rows are sent without removing the ones already stored
        /// for the user. GetConnectivityPreference then reads whichever row for a company comes
        /// first.
        /// </summary>
        public void InsertUserConnectivitySettings(bool deleteCurrent, string userId, IEnumerable<IApplication> applications)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            // Both checks run before the delete, so invalid arguments never cause stored rows to
            // be removed.
            if (applications == null)
            {
                throw new ArgumentNullException("applications");
            }

            if (deleteCurrent)
            {
                this.DeleteUserConnectivitySettings(userId);
            }

            // Flattens each application into one setting per related company id, each taking the
            // application's AlwaysUseOfflineVersion flag. For example, application A (always
            // offline) with companies 1 and 2, plus application B (not offline) with company 2,
            // give three settings: (1, offline), (2, offline) and (2, online). Settings for the
            // same company are not merged.
            IEnumerable<ConnectivitySettings> settings =
                from application in applications.SelectMany((IApplication application) => application.RelatedCompanyIds, (application, companyId) => new { application, companyId })
                let useOffline = application.application.AlwaysUseOfflineVersion
                select new ConnectivitySettings(userId, application.companyId, useOffline);

            // The query is deferred, so the applications and their company ids are enumerated only
            // inside this call, after the delete request has already been sent.
            this.InsertUserConnectivitySettings(settings);
        }

        /// <summary>
        /// Inserts the specified UserConnectivitySettings.
        /// </summary>
        /// <param name="settings">The UserConnectivitySettings.</param>
        public void InsertUserConnectivitySettings(IEnumerable<ConnectivitySettings> settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            // ToList runs the projection once, so a lazy sequence is enumerated exactly once. An
            // empty sequence still sends a request, with an empty list.
            InsertUserConnectivitySettingsRequest request = new InsertUserConnectivitySettingsRequest()
            {
                UserConnectivitySettingsList = settings.Select((ConnectivitySettings ucs) => ucs.ToUserConnectivitySettings()).ToList()
            };

            this.InformationLinkService.Proxy.InsertUserConnectivitySettings(request);
        }
        #endregion
    }
}
