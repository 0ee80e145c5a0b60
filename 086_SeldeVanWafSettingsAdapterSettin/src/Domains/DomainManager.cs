using System;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Common.DependencyInjection;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    /// <summary>
    ///     A manager which controls all UWA functionality.
    /// </summary>
    internal abstract class DomainManager : NotifyPropertyChanged, IDomainManager
    {
        private IServiceFactory serviceFactory;

        /// <summary>
        ///     Gets or sets the service factory.
        /// </summary>
        protected internal IServiceFactory ServiceFactory
        {
            get
            {
                if (serviceFactory == null)
                {
                    serviceFactory = DependencyInjection.Resolve<IServiceFactory>();
                }

                return serviceFactory;
            }

            set
            {
                serviceFactory = value;
            }
        }

        /// <summary>
        ///     Sets the service factory.
        /// </summary>
        /// <param name="factory">The factory.</param>
        /// <exception cref="System.ArgumentNullException">If service factory is null.</exception>
        public void SetServiceFactory(IServiceFactory factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            ServiceFactory = factory;
            AdditionalSetup();
            Refresh();
        }

        /// <summary>
        ///     Refreshes this instance.
        /// </summary>
        public abstract void Refresh();

        /// <summary>
        ///     Additionals the setup.
        /// </summary>
        protected abstract void AdditionalSetup();
    }
}
