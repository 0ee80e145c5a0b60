using System;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Description;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.WCF;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ApciDbUpdate.Services;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.Utility.ServiceHelpers;
using System.ServiceModel.Channels;
using SeldeVan.Waf.Utility.VersionProvider;
using SeldeVan.Baf.Utility;
using SeldeVan.Waf.Utility;
using SybeNiaWcfServiceLibrary;
using SybeNia.Common.Entities;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Baf.StateProvider;
using System.Security.Principal;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    /// <summary>
    /// Class holds the services required by the application.
    /// </summary>
    public interface IServiceFactory
    {
		/// <summary>
		/// Gets the throughput service.
		/// </summary>
		/// <returns>Product throughput service object</returns>
		IService<IProductService> GetProductService();

		/// <summary>
		/// Gets the throughput service status.
		/// </summary>
		/// <returns>Product throughput service status object</returns>
        IService<IProductServiceStatus> GetProductServiceStatus(InstanceContext instanceContext);

        /// <summary>
        /// Gets the product profile service.
        /// </summary>
        /// <returns>Product profile service object</returns>
        IService<IProductProfileService> GetProductProfileService();

		/// <summary>
		/// Gets the security service.
		/// </summary>
		/// <returns>Security service object</returns>
		IService<ISecurityService> GetSecurityService();

        /// <summary>
        /// Gets the UserData service.
        /// </summary>
        /// <returns>userdata service</returns>
        IService<IUserDataService> GetUserDataService();

        /// <summary>
        /// Gets the partner service.
        /// </summary>
        /// <returns>partner service</returns>
        IService<IPartnerDataService> GetPartnerDataService();

        /// <summary>
        /// Gets the client service.
        /// </summary>
        /// <returns>client service</returns>
        IService<IClientService> GetClientService();

		/// <summary>
		/// Gets the logged product data service.
		/// </summary>
		/// <returns>Logged Product Data Service object</returns>
		IService<ILoggedProductData> GetLoggedProductDataService();

		/// <summary>
		/// Gets the Logged product Data Progress.
		/// </summary>
		/// <param name="instanceContext">The instance context.</param>
		/// <returns>Logged product Data Progress object</returns>
		IService<ILoggedProductDataSubscribeProgress> GetLoggedProductDataServiceProgress(InstanceContext instanceContext);

		/// <summary>
		/// Gets the Logged product Data Status
		/// </summary>
		/// <param name="instanceContext">The instance context.</param>
		/// <returns>Logged product Data  Status object</returns>
		IService<ILoggedProductDataSubscribeStatus> GetLoggedProductDataServiceStatus(InstanceContext instanceContext);

		/// <summary>
		/// Gets the Product History Writer Service.
		/// </summary>
		/// <returns>Product History Writer object</returns>
		IService<IProductHistoryWriterService> GetProductHistoryWriterService();
		
		/// <summary>
		/// Gets the Product History Reader Service.
		/// </summary>
		/// <returns>Product History Reader object</returns>
		IService<IProductHistoryReaderService> GetProductHistoryReaderService();

		/// <summary>
		/// Gets the ESWM Extended Service.
		/// </summary>
		/// <returns>ESWM Extended Service</returns>
		IService<IESWManagementExtended> GetESWMExtended();

		/// <summary>
		/// Gets the APCI DB Update service.
		/// </summary>
		/// <returns>APCI DB Update service object</returns>
		IService<IApciDbUpdateService> GetApciDbUpdateService();

		/// <summary>
		/// Gets the APCI DB Update status callback service.
		/// </summary>
		/// <param name="instanceContext">The instance context.</param>
		/// <returns>APCI DB Update status callback service object</returns>
		IService<IApciDbUpdateCallbackService> GetAPCIUpdateStatusCallback(InstanceContext instanceContext);

		/// <summary>
		/// Gets the fld readout service.
		/// </summary>
		/// <returns>fld readout service</returns>
		IService<IFldReadoutService> GetFldReadoutService();

		/// <summary>
		/// Gets the user authorization.
		/// </summary>
		/// <returns>user authorization</returns>
		IUserAuthorization GetUserAuthorization();    

		/// <summary>
		/// Gets the version provider.
		/// </summary>
		/// <returns>version provider</returns>
		IVersionProvider GetVersionProvider();

		/// <summary>
		/// Gets the device configuration reader.
		/// </summary>
		/// <returns>device configuration reader</returns>
		IDeviceConfigurationReader GetDeviceConfigurationReader();

		/// <summary>
		/// Gets the state provider.
		/// </summary>
		/// <returns>state provider</returns>
		IStateProvider GetStateProvider();
    }
}
