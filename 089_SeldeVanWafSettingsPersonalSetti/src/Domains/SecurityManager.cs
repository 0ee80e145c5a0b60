/*
 * Supplies the id of the logged-in user by asking the remote security service; the other managers
 * call this whenever one of their methods is given no user id. The service proxy is created from a
 * replaceable factory on first use and then cached, and one shared manager is reached through
 * Instance. Each call to GetCurrentUserId makes a fresh remote request, because the id itself is
 * never cached.
 */
using System;
using System.Linq;

using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.PersonalSettings.Entities;
using SeldeVan.Waf.Settings.PersonalSettings.Proxies;

namespace SeldeVan.Waf.Settings.PersonalSettings.Domains
{
    public class SecurityManager
    {
        #region Private Fields

        private IServiceFactory serviceFactory;
        private IService<ISecurityService> securityService;
        #endregion

        #region Protected Properties

        /// <summary>
        /// If no factory was set, the first read creates a default ServiceFactory, which is then
        /// used to build SecurityService.
        /// </summary>
        protected IServiceFactory ServiceFactory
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

        /// <summary>
        /// Built from ServiceFactory on first access and reused afterwards. SetServiceFactory sets
        /// it to null so that the next call rebuilds it.
        /// </summary>
        protected IService<ISecurityService> SecurityService
        {
            get
            {
                if (this.securityService == null)
                {
                    this.securityService = this.ServiceFactory.GetSecurityService();
                }

                return this.securityService;
            }

            set
            {
                this.securityService = value;
            }
        }
        #endregion

        private static SecurityManager instance;
        #region Public Properties

        /// <summary>
        /// Created on first access and kept afterwards; because the constructor is protected,
        /// subclasses are the only other way to build one.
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
        #endregion

        #region Constructors

        /// <summary>
        /// Prevents anyone from creating an instance of this class.
        /// </summary>
        protected SecurityManager()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the service factory used by SecurityManager.
        /// <para>Note: Calling this method is optional. If this method is not called, SecurityManager will use SeldeVan.Waf.Settings.PersonalSettings.Proxies.ServiceFactory by default.</para>
        /// </summary>
        /// <param name="factory">The new service factory to use.</param>
        public void SetServiceFactory(IServiceFactory factory)
        {
            // The check runs before any change, so a null argument leaves the current factory and
            // service in place.
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            this.ServiceFactory = factory;              // Retain service factory for the next time the Security Service is needed.
            this.SecurityService = null;                // Force the Security Service to be created with the new service factory.
        }

        /// <summary>
        /// Gets the id of the user currently logged in.
        /// </summary>
        /// <returns>The id of the user.</returns>
        public string GetCurrentUserId()
        {
            UserIdRequest request = new UserIdRequest();
            UserIdResponse response = this.SecurityService.Proxy.GetCurrentUserId(request);

            // A null response gives null instead of an exception. The other managers' user-id
            // overloads then throw ArgumentNullException for userId.
            if (response == null)
            {
                return null;
            }

            // The id can also be null or empty if the service sends it that way; callers then fail
            // with the same ArgumentNullException.
            return response.UserId;
        }
        #endregion
    }
}
