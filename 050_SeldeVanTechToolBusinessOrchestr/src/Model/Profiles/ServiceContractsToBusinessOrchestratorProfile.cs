/*
 * Maps data contracts from the business orchestrator contract, the product service and the ESW
 * management service onto the orchestrator's own entities and its TechToolException, using
 * AutoMapper. The constructor registers every map. The private converters are called through
 * ConvertUsing while a mapping runs. They reach other maps through the ResolutionContext's mapper,
 * so they need the error maps registered here. ESW transfer statuses other than Finish and Failed
 * are matched by name through Enum.Parse, which throws ArgumentException when the orchestrator's
 * enum has no member of that name.
 */
using System.Linq;
using AutoMapper;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;
using Error = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.Error;
using Product = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.Product;
using ProductUpdateOperation = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.ProductUpdateOperation;
using ResultDetails = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.ResultDetails;
using FileTransferStatus = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.FileTransferStatus;
using FileTransferStatusResponse = SeldeVan.Waf.EswManagement.Services.FileTransferStatusResponse;
using ProductUpdatesResponse = SeldeVan.Waf.EswManagement.Services.ProductUpdatesResponse;
using StoredProductUpdatesResponse = SeldeVan.Waf.EswManagement.Services.StoredProductUpdatesResponse;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Profiles
{
    /// <summary>
    /// All maps must be registered in the constructor because a Profile is read when the mapper
    /// configuration is built.
    /// </summary>
    public class ServiceContractsToBusinessOrchestratorProfile : Profile
    {
        public ServiceContractsToBusinessOrchestratorProfile()
        {
            CreateMap<Waf.Services.Common.ChassisId, ChassisId>();
            // The whole source object is passed into NodeName, so that member is built by the
            // Tea2PlusNodeId-to-NodeName map below, which takes Family, Position and Type from the
            // nested source.NodeName.
            CreateMap<Waf.Services.Common.Tea2PlusNodeId, Tea2PlusNodeId>()
                .ForMember(destination => destination.NodeName, options => options.MapFrom(nodeName => nodeName));
            CreateMap<Waf.Services.Common.Tea2PlusNodeId, NodeName>()
                .ForMember(destination => destination.Family, options => options.MapFrom(source => source.NodeName.Family))
                .ForMember(destination => destination.Position, options => options.MapFrom(source => source.NodeName.Position))
                .ForMember(destination => destination.Type, options => options.MapFrom(source => source.NodeName.Type));
            CreateMap<Waf.Services.Common.Tea2NodeId, Tea2NodeId>();
            CreateMap<Waf.Services.Common.NodeName, NodeName>();
            // With Include, mapping a value declared as NodeId whose runtime type is Tea2NodeId or
            // Tea2PlusNodeId runs the derived map and yields the matching derived destination
            // instead of a plain NodeId.
            CreateMap<Waf.Services.Common.NodeId, NodeId>()
                .Include<Waf.Services.Common.Tea2NodeId, Tea2NodeId>()
                .Include<Waf.Services.Common.Tea2PlusNodeId, Tea2PlusNodeId>();

            CreateMap<Error, Entities.Error>();
            // The destination type is TechToolException, so the converter overload taking the
            // contract Error is chosen, and nested errors become inner exceptions.
            CreateMap<Error, TechToolException>().ConvertUsing(ConvertToTechToolException);

            CreateMap<ProductUpdateOperation, Entities.ProductUpdateOperation>();
            // LogicalNodes is not mapped and keeps whatever value a new Product gives it.
            CreateMap<Product, Entities.Product>()
                .ForMember(destination => destination.LogicalNodes, option => option.Ignore());

            CreateMap<ResultDetails, Entities.ResultDetails>()
                .ForMember(destination => destination.Result,
                    option => option.MapFrom(source => source.Result));

            CreateMap<Waf.ServiceContract.BusinessOrchestrator.IFldReadoutService, IFldReadoutService>();

            // VcsNode goes through the CentralNode-to-VcsNode map, which in turn uses the
            // LockStatus map, so one LogicalNode mapping walks all three maps.
            CreateMap<Waf.ProductService.Services.LogicalNode, Entities.LogicalNode>()
                .ForMember(destination => destination.VcsNode, options => options.MapFrom(source => source.CentralNode))
                .ForMember(destination => destination.NodeId, options => options.MapFrom(source => source.NodeId));

            CreateMap<Waf.ProductService.Services.CentralNode, VcsNode>()
                .ForMember(destination => destination.LockInformation, options => options.MapFrom(source => source.LockStatus));

            CreateMap<Waf.ProductService.Services.LockStatus, LockInformation>()
                .ForMember(destination => destination.LockStatus, options => options.MapFrom(source => source.LockState));

            // The whole status is built by hand because it comes from the error fields of the
            // response rather than from members with matching names.
            CreateMap<DataResponse, IswFileTransferStatus>().ConvertUsing(ConvertDataResponseToIswFileTransferStatus);
            
            // Information and Fatal are skipped here, so errors from the product service keep the
            // entity's default values for them.
            CreateMap<Waf.ProductService.Services.Error, Entities.Error>()
                .ForMember(destination => destination.Information, options => options.Ignore())
                .ForMember(destination => destination.Fatal, options => options.Ignore());
            CreateMap<Waf.ProductService.Services.Error, TechToolException>().ConvertUsing(ConvertToTechToolException);
            
            // The source exposes ValueAsXml, whose name does not match ValueXml, so it is mapped
            // explicitly.
            CreateMap<Waf.ProductService.Services.Parameter, FldParameter>()
                .ForMember(destination => destination.Code, options => options.MapFrom(source => source.Code))
                .ForMember(destination => destination.ValueXml, options => options.MapFrom(source => source.ValueAsXml));

            // Map ESW data
            CreateMap<Waf.EswManagement.Services.Product, Entities.Product>()
                .ForMember(destination => destination.LogicalNodes, option => option.Ignore())
                .ForMember(destination => destination.ProductId, options => options.Ignore());

            // The ESW service ends a transfer with Finish and tells a failed one Failed: the orchestrator's Completed and Error.
            CreateMap<Waf.EswManagement.Services.FileTransferStatus, FileTransferStatus>().ConvertUsing(source =>
                source == Waf.EswManagement.Services.FileTransferStatus.Finish ? FileTransferStatus.Completed
                : source == Waf.EswManagement.Services.FileTransferStatus.Failed ? FileTransferStatus.Error
                : (FileTransferStatus)System.Enum.Parse(typeof(FileTransferStatus), source.ToString()));
            // PsRequestId and TransferType are not set from an ESW status response and keep their
            // defaults.
            CreateMap<FileTransferStatusResponse, IswFileTransferStatus>()
                .ForMember(destination => destination.EswmId, options => options.MapFrom(source => source.Id))
                .ForMember(destination => destination.PsRequestId, options => options.Ignore())
                .ForMember(destination => destination.TransferType, options => options.Ignore());
            CreateMap<Waf.EswManagement.Services.Error, Entities.Error>();
            CreateMap<Waf.EswManagement.Services.Error, TechToolException>().ConvertUsing(ConvertToTechToolException);
            // The ESW response calls its identifier Id, while the entity stores it as EswmId; the
            // job map below does the same.
            CreateMap<ProductUpdatesResponse, IswAvailableProductUpdates>().ForMember(destination => destination.EswmId, options => options.MapFrom(source => source.Id));
            CreateMap<StoredProductUpdatesResponse, StoredIswProductUpdates>();
            CreateMap<Waf.EswManagement.Services.IswJob, Entities.SoftwareDownloadJob>()
                .ForMember(destination => destination.EswmId, options => options.MapFrom(source => source.Id));
        }

        /// <summary>
        /// A null error returns null, and that ends the recursion. Each InnerError is mapped
        /// through this same map, so a chain of nested errors becomes a chain of inner exceptions.
        /// For example, an error whose InnerError has a null InnerError yields two exceptions, and
        /// the innermost one has a null inner exception. The destination argument is never read.
        /// </summary>
        private TechToolException ConvertToTechToolException(Error error, TechToolException techToolException, ResolutionContext resolutionContext)
        {
            if (error == null)
            {
                return null;
            }

            return new TechToolException(error.ErrorCode,
                error.Description,
                resolutionContext.Mapper.Map<Error, TechToolException>(error.InnerError));
        }
        /// <summary>
        /// Works the same way for product service errors, recursing through the product service
        /// error map.
        /// </summary>
        private TechToolException ConvertToTechToolException(Waf.ProductService.Services.Error error, TechToolException techToolException, ResolutionContext resolutionContext)
        {
            if (error == null)
            {
                return null;
            }

            return new TechToolException(error.ErrorCode,
                error.Description,
                resolutionContext.Mapper.Map<Waf.ProductService.Services.Error, TechToolException>(error.InnerError));
        }
        /// <summary>
        /// Works the same way for ESW management errors, recursing through the ESW error map.
        /// </summary>
        private TechToolException ConvertToTechToolException(Waf.EswManagement.Services.Error error, TechToolException techToolException, ResolutionContext resolutionContext)
        {
            if (error == null)
            {
                return null;
            }

            return new TechToolException(error.ErrorCode,
                error.Description,
                resolutionContext.Mapper.Map<Waf.EswManagement.Services.Error, TechToolException>(error.InnerError));
        }

        /// <summary>
        /// A new status object is always returned, and the destination AutoMapper passes in is
        /// ignored. When source.Error is null the result is Completed and TransferProgress is left
        /// at its default.
        /// </summary>
        private IswFileTransferStatus ConvertDataResponseToIswFileTransferStatus(DataResponse source, IswFileTransferStatus destination, ResolutionContext resolutionContext)
        {
            var fts = new IswFileTransferStatus();

            // Some error occurred
            if (source.Error != null)
            {
                // Transfer was aborted
                fts.TransferStatus = FileTransferStatus.Error;
                // Progress is reset on every failure, including a cancellation by the user.
                fts.TransferProgress = 0;

                // The top-level error is stored first, so it is the one reported when no task
                // response carries an error of its own.
                fts.Error = resolutionContext.Mapper.Map<Waf.ProductService.Services.Error, Entities.Error>(source.Error);

                // Check if any errors are present in the task-responses. This means that
                // all transfers are aborted, not only the failed one
                if (source.TaskResponseList == null || !source.TaskResponseList.Any())
                {
                    // There are no task responses to inspect, so the top-level error is returned
                    // as it is.
                    return fts;
                }

                // Only the first task with an error is used. Errors on later tasks are not
                // reported.
                var failedTaskDownload =
                    source.TaskResponseList.FirstOrDefault(x => x.Error != null);
                if (failedTaskDownload == null)
                {
                    return fts;
                }

                // The task's own error replaces the top-level one because it describes the
                // transfer that actually failed.
                fts.Error = resolutionContext.Mapper.Map<Waf.ProductService.Services.Error, Entities.Error>(failedTaskDownload.Error);

                // Check if the error was a user cancellation
                if (failedTaskDownload.Error.GetType() == typeof(TaskCancelledByUser))
                {
                    // GetType() is compared for an exact match, so only an error whose runtime
                    // type is exactly TaskCancelledByUser gives Cancelled. A subclass of it stays
                    // as Error.
                    fts.TransferStatus = FileTransferStatus.Cancelled;
                }
            }
            else
            {
                // All downloads completed!
                fts.TransferStatus = FileTransferStatus.Completed;
            }

            return fts;
        }
    }
}
