/*
 * Wraps the ESW management product-update service. Each synchronous call builds a request, mapping
 * model entities to service types with AutoMapper, and sends it through a disposable service
 * wrapper. It throws ProxyResponseWithErrorException when the response is null or carries an
 * error. File transfers work differently: TransferIswFiles opens a callback-capable wrapper that
 * stays open after the method returns and stores it in a static dictionary keyed by ESWM id. That
 * entry is later removed and its wrapper disposed by DisposeAsynchronousRequest, reached from
 * CancelIswFileTransfer or from the progress delegate once a status reports an error or
 * completion.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using AutoMapper;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.Services.Common;
using Error = SeldeVan.Waf.EswManagement.Services.Error;
using NodeId = SeldeVan.Waf.Services.Common.NodeId;
using Product = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.Product;
using ProductUpdateOperation = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.ProductUpdateOperation;
using ResultDetails = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.ResultDetails;
using TransferType = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.TransferType;
using FileTransferStatus = SeldeVan.Waf.EswManagement.Services.FileTransferStatus;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm
{
    /// <summary>
    /// ISW management proxy.
    /// </summary>
    public class IswManagementProxy : ProxyBase, IIswManagementProxy
    {
        #region Constants

        /// <summary>
        /// The proxy name.
        /// </summary>
        public const string ProxyName = "ISW Management Proxy";

        #endregion

        #region Constructors

        static IswManagementProxy()
        {
            // The cache is created once per process and shared by every proxy instance.
            // DisposeAsynchronousRequest casts it back to ConcurrentDictionary, which holds
            // because the setter is private and only this constructor assigns it.
            CachedAsynchronousRequestsForTransferIswFiles = new ConcurrentDictionary<string, AsynchronousRequest<IESWManagementProductUpdateExtended, IESWManagementProductUpdateCallback, TransferFilesResponse>>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serviceWrapperFactory">The service wrapper factory.</param>
        /// <param name="mapper">The mapper.</param>
        public IswManagementProxy(IServiceWrapperFactory serviceWrapperFactory, IMapper mapper)
            : base(serviceWrapperFactory, mapper)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the open transfer requests, each keeping its callback wrapper alive, keyed by ESWM
        /// id, from a successful TransferIswFiles until cancellation, error or completion.
        /// </summary>
        internal static IDictionary<string, AsynchronousRequest<IESWManagementProductUpdateExtended, IESWManagementProductUpdateCallback, TransferFilesResponse>> CachedAsynchronousRequestsForTransferIswFiles { get; private set; }

        #endregion

        #region IIswManagementProxy Members

        public void CancelIswFileTransfer(string eswmId)
        {
            Tracer.TraceVerboseEntered();

            // Only a transfer started by TransferIswFiles and not yet finished can be cancelled;
            // an unknown or already disposed id fails here before any service call.
            if (string.IsNullOrEmpty(eswmId) || !CachedAsynchronousRequestsForTransferIswFiles.ContainsKey(eswmId))
            {
                throw new ArgumentException("Invalid ESWM Id.");
            }

            var request = new CancelFileTransferRequest {Id = eswmId};

            CancelFileTransferResponse response;

            // Call to the service
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementProductUpdate>())
            {
                response = serviceWrapper.Request(s => s.CancelFileTransfer(request));

                ValidateResponse(response);
            }

            // The cached request is removed and its callback wrapper disposed only after the
            // service has confirmed the cancel; a failed validation throws before this point.
            DisposeAsynchronousRequest(eswmId);

            Tracer.TraceVerboseLeaving();
        }

        public IEnumerable<string> GetIswFiles(string eswmId)
        {
            Tracer.TraceVerboseEntered();

            // The id is sent as given, with no local check, so an empty or unknown id is left for
            // the service to reject.
            var request = new IswFilesRequest {Id = eswmId};

            IswFilesResponse response;

            // Call to the service
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementProductUpdate>())
            {
                response = serviceWrapper.Request(s => s.GetIswFiles(request));

                ValidateResponse(response);
            }

            Tracer.TraceVerboseLeaving();

            return response.Files;
        }

        public IswAvailableProductUpdates GetIswProductUpdates(Model.Entities.NodeId nodeId, ProductUpdateOperation operation, Product product, string versions)
        {
            Tracer.TraceVerboseEntered();

            // Product, node id and operation are mapped to their service counterparts, while the
            // versions string is passed through unchanged.
            var request = new ProductUpdatesRequest
                              {
                                  Product = Mapper.Map<Product, Waf.EswManagement.Services.Product>(product),
                                  NodeId = Mapper.Map<Model.Entities.NodeId, NodeId>(nodeId),
                                  Operation = Mapper.Map<ProductUpdateOperation, Waf.EswManagement.Services.ProductUpdateOperation>(operation),
                                  Versions = versions
                              };

            ProductUpdatesResponse response;

            // Call to the service
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementProductUpdate>())
            {
                response = serviceWrapper.Request(s => s.GetProductUpdates(request));

                ValidateResponse(response);
            }

            var iswAvailableProductUpdate = Mapper.Map<ProductUpdatesResponse, IswAvailableProductUpdates>(response);

            Tracer.TraceVerboseLeaving();

            return iswAvailableProductUpdate;
        }

        public StoredIswProductUpdates GetStoredIswProductUpdates(Product product)
        {
            Tracer.TraceVerboseEntered();

            var request = new StoredProductUpdatesRequest
                              {
                                  Product = Mapper.Map<Product, Waf.EswManagement.Services.Product>(product),
                              };

            StoredProductUpdatesResponse response;

            // Call to the service
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementProductUpdate>())
            {
                response = serviceWrapper.Request(s => s.GetStoredProductUpdates(request));

                ValidateResponse(response);
            }

            var storedIswProductUpdates = Mapper.Map<StoredProductUpdatesResponse, StoredIswProductUpdates>(response);

            Tracer.TraceVerboseLeaving();

            return storedIswProductUpdates;
        }

        public void ReportIswProductUpdates(string eswmId, ResultDetails resultDetails, string versions)
        {
            Tracer.TraceVerboseEntered();

            // The ESWM id is sent as the job id of the update being reported.
            var request = new ReportProductUpdateRequest
            {
                IswJobId = eswmId,
                ResultDetails = Mapper.Map<ResultDetails, Waf.EswManagement.Services.ResultDetails>(resultDetails),
                SoftwareVersions = versions
            };


            // Call to the service
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementProductUpdate>())
            {
                var response = serviceWrapper.Request(s => s.ReportProductUpdates(request));

                ValidateResponse(response);
            }

            Tracer.TraceVerboseLeaving();
        }

        public string TransferIswFiles(string eswmId, string targetPath, TransferType transferType, Action<IswFileTransferStatus> actionToCallWhenProgress)
        {
            Tracer.TraceVerboseEntered();

            // CopyToUsb is true only for TransferType.Usb; Ethernet, or any other value, sends
            // false.
            var request = new TransferFilesRequest
            {
                Id = eswmId,
                TargetPath = targetPath,
                CopyToUsb = transferType == TransferType.Usb
            };

            // The callback carries this id, so each progress report can find and release this
            // transfer's cache entry.
            var eswmCallback = new EswmCallback(eswmId, OnTransferFilesProgress(transferType, actionToCallWhenProgress));

            // The returned request bundles the opening response, the open callback wrapper and the
            // reference id handed back to the caller.
            var asyncRequest = ExecuteRequestWithCallBack<IESWManagementProductUpdateExtended, IESWManagementProductUpdateCallback, TransferFilesResponse>(service => service.TransferFiles(request), eswmCallback, eswmId);

            // Now validate open response
            ValidateResponse(asyncRequest.Response, asyncRequest.ServiceWrapper);

            try
            {
                // Adding through IDictionary throws ArgumentException when the id is already
                // cached, for example a second transfer for the same id still in progress. The new
                // wrapper is then disposed and the error rethrown, leaving the existing entry
                // untouched.
                CachedAsynchronousRequestsForTransferIswFiles.Add(eswmId, asyncRequest);
            }
            catch
            {
                DisposeServiceWrapperWithCallback(asyncRequest.ServiceWrapper);

                throw;
            }

            Tracer.TraceVerboseLeaving();

            return asyncRequest.RequestReferenceId;
        }

        private Action<string, FileTransferStatusResponse> OnTransferFilesProgress(TransferType transferType, Action<IswFileTransferStatus> actionToCallWhenProgress)
        {
            // Each status report from EswmCallback passes through this delegate, which releases
            // the transfer when it ends and hands a mapped status to the caller.
            return delegate(string eswmId, FileTransferStatusResponse response)
                       {
                           var resultMapping = DontThrowExceptionFunctionExecution(() =>
                               {
                                   // Release happens before validation so that an error response,
                                   // which makes ValidateResponse throw, still removes the cache
                                   // entry and disposes its wrapper. For a Usb transfer reporting
                                   // DownloadStatus Finish but TransferStatus not Finish, nothing
                                   // is released yet.
                                   if (response.Error != null || IsTransferFilesCompleted(transferType, response))
                                   {
                                       DisposeAsynchronousRequest(eswmId);
                                   }

                                   ValidateResponse(response);

                                   return Mapper.Map<FileTransferStatusResponse, IswFileTransferStatus>(response);
                               });

                           // The caller's action receives whatever value the wrapped function
                           // produced, once per status report.
                           actionToCallWhenProgress(resultMapping);
                       };
        }

        /// <summary>
        /// USB transfers are complete only when both download and copy to the stick report Finish.
        /// Ethernet transfers need only the download to finish. Any other transfer type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool IsTransferFilesCompleted(TransferType transferType, FileTransferStatusResponse response)
        {
            switch (transferType)
            {
                case TransferType.Usb: 
                    return response.DownloadStatus == FileTransferStatus.Finish && 
                        response.TransferStatus == FileTransferStatus.Finish;
                case TransferType.Ethernet:
                    return response.DownloadStatus == FileTransferStatus.Finish;
                default:
                    throw new ArgumentOutOfRangeException("transferType", transferType, null);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Used by every synchronous call and by progress reports; it neither disposes anything nor
        /// touches the cache.
        /// </summary>
        internal void ValidateResponse(Response response)
        {
            if (response == null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, "Response is null", null);
            }

            if (response.Error != null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, Mapper.Map<Error, TechToolException>(response.Error));
            }
        }

        /// <summary>
        /// Used only while a callback wrapper is not yet cached, so it disposes the wrapper itself
        /// before throwing.
        /// </summary>
        private void ValidateResponse<TService, TCallback>(Response response, IServiceWrapperWithCallback<TService, TCallback> serviceWrapper)
        {
            if (response == null)
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);

                throw new ProxyResponseWithErrorException("Response is null");
            }

            if (response.Error != null)
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);

                throw new ProxyResponseWithErrorException(ProxyName, Mapper.Map<Error, TechToolException>(response.Error));
            }
        }

        #endregion

        #region Implementation details

        /// <summary>
        /// An empty id throws, while an id not in the cache returns quietly. Because TryRemove is
        /// atomic, only one caller can remove an entry, so a cancel racing a final progress report
        /// disposes the wrapper once.
        /// </summary>
        private void DisposeAsynchronousRequest(string eswmId)
        {
            if (string.IsNullOrEmpty(eswmId))
            {
                throw new ArgumentException("Invalid eswmId or asynchronous data request is no cached.");
            }

            AsynchronousRequest<IESWManagementProductUpdateExtended, IESWManagementProductUpdateCallback, TransferFilesResponse> asyncRequest;

            if (!((ConcurrentDictionary<string, AsynchronousRequest<IESWManagementProductUpdateExtended, IESWManagementProductUpdateCallback, TransferFilesResponse>>)CachedAsynchronousRequestsForTransferIswFiles).TryRemove(eswmId, out asyncRequest))
            {
                return;
            }

            DisposeServiceWrapperWithCallback(asyncRequest.ServiceWrapper);
        }

        #endregion
    }
}
