namespace SeldeVan.Waf.BsActionControllers.Common.Domains
{
    using Proxies;

    /// <summary>
    /// Base class for domain managers.
    /// </summary>
    internal abstract class DomainManagerBase
    {
        private IServiceFactory serviceFactory;

        /// <summary>
        /// Gets or sets the service factory.
        /// </summary>
        /// <value>The service factory.</value>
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
        /// Sets the service factory.
        /// </summary>
        /// <param name="factory">The factory.</param>
        public virtual void SetServiceFactory(IServiceFactory factory)
        {
            this.ServiceFactory = factory;
            this.Refresh();
        }

        /// <summary>
        /// Refreshes all product data.
        /// </summary>
        public abstract void Refresh();
    }
}
