using AutoMapper;
using System.ServiceModel;
using SeldeVan.TechTool.BusinessOrchestrator.Configuration;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;

namespace SeldeVan.TechTool.BusinessOrchestrator.Gateways
{
    /// <summary>
    /// Service implementation of the warrior contract for ISW
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class IswDownloadService : Gateway, Waf.ServiceContract.BusinessOrchestrator.IIswDownloadService
    {
        /// <summary>
        /// Service performing the software download operations.
        /// </summary>
        readonly ISoftwareDownloadService softwareDownloadService;

        /// <summary>
        /// Initializes a new instance of <seealso cref="IswDownloadService"/>.
        /// </summary>
        public IswDownloadService()
        : base(AutoMapperConfiguration.Mapper)
        {
            ServiceWrapperFactory factory = new ServiceWrapperFactory();
            softwareDownloadService = new SoftwareDownloadService(
                                               new IswManagementProxy(factory, AutoMapperConfiguration.Mapper),
                                               new ProductServiceProxy(factory, AutoMapperConfiguration.Mapper),
                                               new CacheService());
        }

        /// <summary>
        /// Initializes a new instance of <seealso cref="IswDownloadService"/>.
        /// </summary>
        /// <param name="softwareDownloadService"><see cref="ISoftwareDownloadService"/></param>
        /// <param name="mapper">Mapper</param>
        internal IswDownloadService(ISoftwareDownloadService softwareDownloadService, IMapper mapper)
            : base(mapper)
        {
            this.softwareDownloadService = softwareDownloadService;
        }

        /// <summary>
        ///  Cancellation of software files transfer either from or to the Service server.
        /// </summary>
        /// <param name="cancelFileTransferRequest">cancel file transfer request data object</param>
        /// <returns>Cancel file transfer response data object</returns>
        public CancelFileTransferResponse CancelFileTransfer(CancelFileTransferRequest cancelFileTransferRequest)
        {
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var errorContainer = this.softwareDownloadService.CancelIswFileTransfer(cancelFileTransferRequest.Id);
                return Mapper.Map<Model.Entities.ErrorContainer, CancelFileTransferResponse>(errorContainer);
            });
        }

        /// <summary>
        /// Getting the status with progress indications for a file update operation.
        /// </summary>
        /// <param name="fileTransferStatusRequest">file transfer status reqeust data object</param>
        /// <returns>File transfer status response data object</returns>
        public FileTransferStatusResponse GetFileTransferStatus(FileTransferStatusRequest fileTransferStatusRequest)
        {
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var iswFileTransferStatus = this.softwareDownloadService.GetIswFileTransferStatus(fileTransferStatusRequest.Id);
                return Mapper.Map<Model.Entities.IswFileTransferStatus, FileTransferStatusResponse>(iswFileTransferStatus);
            });
        }


        /// <summary>
        /// Searching for the latest software files or the latest approved software files relevant for a particular product.
        /// </summary>
        /// <param name="productUpdatesRequest">Product updates request.</param>
        /// <returns>Product Updates Response data object</returns>
        public ProductUpdatesResponse GetProductUpdates(ProductUpdatesRequest productUpdatesRequest)
        {
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var iswProductUpdates = this.softwareDownloadService.GetIswProductUpdates(
                                                               Mapper.Map<Waf.Services.Common.NodeId, Model.Entities.NodeId>(productUpdatesRequest.NodeId),
                                                               Mapper.Map<ProductUpdateOperation, Model.Entities.ProductUpdateOperation>(productUpdatesRequest.Operation),
                                                               Mapper.Map<Product, Model.Entities.Product>(productUpdatesRequest.Product),
                                                               productUpdatesRequest.Versions);


                return Mapper.Map<Model.Entities.IswAvailableProductUpdates, ProductUpdatesResponse>(iswProductUpdates);
            });
        }

        /// <summary>
        /// After a network connectivity loss, this provides a currently locally available updateable files list. 
        /// </summary>
        /// <param name="storedProductUpdatesRequest">Locally stored product update request</param>
        /// <returns>Stored Product Updates Response data object</returns>
        public StoredProductUpdatesResponse GetLocalStoredProductUpdates(StoredProductUpdatesRequest storedProductUpdatesRequest)
        {
            // Datacontract to model entities already automapped:
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var storedIswProductUpdates = this.softwareDownloadService
                    .GetStoredIswProductUpdates(Mapper.Map<Product, Model.Entities.Product>(storedProductUpdatesRequest.Product));
                
                return Mapper.Map<Model.Entities.StoredIswProductUpdates, StoredProductUpdatesResponse>(storedIswProductUpdates);
            });
        }

        /// <summary>
        /// Reporting the download status from the calling warrior application.
        /// </summary>
        /// <param name="reportProductupdateRequest">Report product update request.</param>
        /// <returns>Report product update response data object</returns>
        public ReportProductUpdateResponse ReportProductUpdates(ReportProductUpdateRequest reportProductupdateRequest)
        {
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var errorContainer = this.softwareDownloadService.ReportIswProductUpdates(
                    reportProductupdateRequest.IswJobId,
                    Mapper.Map<Waf.ServiceContract.BusinessOrchestrator.DataContracts.ResultDetails, Model.Entities.ResultDetails>(reportProductupdateRequest.ResultDetails),
                    reportProductupdateRequest.Versions);

                return Mapper.Map<Model.Entities.ErrorContainer, ReportProductUpdateResponse>(errorContainer);
            });
        }

        /// <summary>
        /// Transfer and/or update of files in one or more ECUs either with files fetched by ISWM or
        /// manually inserted by service sales personell. The service might be asynchronous.
        /// </summary>
        /// <param name="transferFilesRequest">Transfer files request</param>
        /// <returns>Transfer files response</returns>
        public TransferFilesResponse TransferFiles(TransferFilesRequest transferFilesRequest)
        {
            // we simply follow WAF protocol of sending and failing back with id are the same as it is not used in TT
            return this.DontThrowExceptionFunctionExecution(() =>
            {
                var errorContainer = this.softwareDownloadService.TransferIswFiles(
                    transferFilesRequest.Id,
                    Mapper.Map<Waf.Services.Common.NodeId, Model.Entities.NodeId>(transferFilesRequest.NodeId),
                    transferFilesRequest.TargetPath,
                    Mapper.Map<TransferType, Model.Entities.TransferType>(transferFilesRequest.TransferType));
                var transferFilesResponse = Mapper.Map<Model.Entities.ErrorContainer, TransferFilesResponse>(errorContainer);
                transferFilesResponse.Id = transferFilesRequest.Id;
                return transferFilesResponse;
            });
        }
    }
}
