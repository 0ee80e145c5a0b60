/*
 * Provides one shared manager that reports whether the network can be reached by asking a
 * connectivity service proxy. The first read of HasNetworkConnectivity calls the service and
 * caches the answer, and later reads reuse it until Refresh clears the flag. An exception or a
 * null response counts as no connectivity, and exceptions are passed to the tracer.
 * SetServiceFactory drops the cached service so the next call asks the new factory, but it keeps
 * the cached connectivity answer.
 */
using System;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BsActionControllers.Common.Proxies;

namespace SeldeVan.Waf.BsActionControllers.Common.Domains
{
    /// <summary>
    /// A manager for the connectivity.
    /// </summary>
    // ReSharper disable once StyleCop.SA1649
    internal class ConnectivityManager : DomainManagerBase
    {
        /// <summary>
        /// The connectivity service.
        /// </summary>
        private IService<IConnectivityService> connectivityService;

        /// <summary>
        /// The instance.
        /// </summary>
        private static ConnectivityManager instance;

        /// <summary>
        /// A flag indicating whether <see cref="HasNetworkConnectivity"/> was initialized.
        /// </summary>
        private bool isHasNetworkConnectivityInitialized;

        /// <summary>
        /// A value indicating whether this instance has network connectivity.
        /// </summary>
        private bool hasNetworkConnectivity;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectivityManager"/> class.
        /// </summary>
        protected ConnectivityManager()
        {
        }

        /// <summary>
        /// Gets the connectivity service.
        /// </summary>
        protected IService<IConnectivityService> ConnectivityService
        {
            get
            {
                // The service is fetched from the base class's ServiceFactory on first use and
                // reused after that. SetServiceFactory sets it back to null, so the next read
                // fetches it again.
                if (this.connectivityService == null)
                {
                    this.connectivityService = this.ServiceFactory.GetService<IConnectivityService>();
                }

                return this.connectivityService;
            }
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        public static ConnectivityManager Instance
        {
            get
            {
                // The first access creates the instance and every later access returns the same
                // object.
                if (instance == null)
                {
                    instance = new ConnectivityManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has network connectivity.
        /// </summary>
        public bool HasNetworkConnectivity
        {
            get
            {
                // The flag is set only after the call returns. IsNetworkConnectionAvailable
                // catches every exception, so a failed call still sets the flag and caches false
                // until Refresh is called.
                if (!this.isHasNetworkConnectivityInitialized)
                {
                    this.hasNetworkConnectivity = this.IsNetworkConnectionAvailable();
                    this.isHasNetworkConnectivityInitialized = true;
                }

                return this.hasNetworkConnectivity;
            }
        }

        /// <summary>
        /// Sets the service factory, which should be used by the instance.
        /// </summary>
        /// <param name="factory">
        /// The factory.
        /// </param>
        public override void SetServiceFactory(IServiceFactory factory)
        {
            // The service is cleared so the next ConnectivityService read asks the new factory
            // instead of reusing a proxy from the old one.
            this.connectivityService = null;
            base.SetServiceFactory(factory);
        }

        /// <summary>
        /// Refresh that data for the manager.
        /// </summary>
        public override void Refresh()
        {
            // Only the flag is reset. The service is asked again on the next read of
            // HasNetworkConnectivity.
            this.isHasNetworkConnectivityInitialized = false;
        }

        /// <summary>
        /// Gets a value indicating whether there is a network connection available.
        /// </summary>
        /// <returns>
        /// A value indicating whether there is a network connection available.
        /// </returns>
        private bool IsNetworkConnectionAvailable()
        {
            try
            {
                var request = new ConnectivityRequest();
                // Getting the service happens inside the try block, so a factory failure is also
                // traced and returns false.
                var response = this.ConnectivityService.Proxy.GetConnectivity(request);

                if (response != null)
                {
                    return response.HasConnectivity;
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            // This line is reached when the call throws or returns a null response.
            return false;
        }
    }
}
