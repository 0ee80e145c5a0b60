namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    using System.ServiceModel;

    using SybeNiaWcfServiceLibrary;

    using Torronix.VCADSPro.VCUIService.Contract;

    using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
    using SeldeVan.Baf.UiActionService.Services;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductProfileService.Services;
    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// Interface to create wcf services and stores them as single instances.
    /// </summary>
    internal interface IServiceFactory
    {
        /// <summary>
        /// Gets an instance of a ProductService.
        /// </summary>
        /// <returns> An instance of the ProductService. </returns>
        IService<IProductService> GetProductService();

        /// <summary>
        /// Gets an instance of a ProductHistoryReaderService.
        /// </summary>
        /// <returns> An instance of the ProductHistoryReaderService. </returns>
        IService<IProductHistoryReaderService> GetProductHistoryReaderService();

        /// <summary>
        /// Gets an instance of a ProductHistoryWriterService.
        /// </summary>
        /// <returns> An instance of the ProductHistoryWriterService. </returns>
        IService<IProductHistoryWriterService> GetProductHistoryWriterService();

        /// <summary>
        /// Gets an instance of a ProductHistoryEventService.
        /// </summary>
        /// <param name="ic">The instance context.</param>
        /// <returns> An instance of the ProductHistoryEventService. </returns>
        IService<IProductHistoryEventService> GetProductHistoryEventService(InstanceContext ic);

        /// <summary>
        /// Gets an instance of the <see cref="ISecurityService"/>.
        /// </summary>
        /// <returns> An instance of the SecurityService. </returns>
        IService<ISecurityService> GetSecurityService();

        /// <summary>
        /// Gets an instance of the <see cref="IUserDataService"/>.
        /// </summary>
        /// <returns>An instance of the UserDataService.</returns>
        IService<IUserDataService> GetUserDataService();

        /// <summary>
        /// Gets an instance of a <see cref="IProductProfileService"/>.
        /// </summary>
        /// <returns>An instance of the <see cref="IProductProfileService"/>.</returns>
        IService<IProductProfileService> GetProductProfileService();

        /// <summary>
        /// Gets an instance of a <see cref="IUiActionService"/>.
        /// </summary>
        /// <returns>An instance of the <see cref="IUiActionService"/>.</returns>
        IService<IUiActionService> GetUiActionService();

        /// <summary>
        /// Gets an instance of a <see cref="IVcadsJobcardService"/>.
        /// </summary>
        /// <returns>An instance of the <see cref="IVcadsJobcardService"/>.</returns>
        IService<IVcadsJobcardService> GetVcadsJobcardService();
    }
}
