/*
 * Converts the orchestrator's internal entities and exceptions into the data contracts of the
 * services it calls or answers, by registering AutoMapper type maps in the profile's constructor.
 * Most maps rely on members with matching names. The explicit rules rename an identifier, fill a
 * member from the whole source object, or leave a destination member unset. Node identifiers and
 * attachments dispatch to maps for their derived types, and the exception map reuses itself for
 * inner exceptions and is extended by the domain exception map.
 */
using AutoMapper;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;
using Error = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.Error;
using ResultDetails = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.ResultDetails;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Profiles
{
    using Baf = SeldeVan.Baf.ReportingService.DataContracts;

    public class BusinessOrchestratorToServiceContractsProfile : Profile
    {
        public BusinessOrchestratorToServiceContractsProfile()
        {
            CreateMap<ChassisId, Waf.Services.Common.ChassisId>();
            CreateMap<NodeName, Waf.Services.Common.NodeName>();
            // The whole source node name becomes the destination's NodeName member through the
            // NodeName map above, so a bare name can stand where a Tea2PlusNodeId contract is
            // expected.
            CreateMap<NodeName, Waf.Services.Common.Tea2PlusNodeId>().ForMember(
                    destination => destination.NodeName, options => options.MapFrom(source => source));
            CreateMap<Tea2NodeId, Waf.Services.Common.Tea2NodeId>();
            CreateMap<Tea2PlusNodeId, Waf.Services.Common.Tea2PlusNodeId>();
            // The Include calls make a map requested for NodeId use the derived map when the
            // runtime object is a Tea2NodeId or Tea2PlusNodeId, so the derived members are not
            // dropped.
            CreateMap<NodeId, Waf.Services.Common.NodeId>().Include<Tea2NodeId, Waf.Services.Common.Tea2NodeId>()
                .Include<Tea2PlusNodeId, Waf.Services.Common.Tea2PlusNodeId>();
            // Only Description and InnerError are filled. InnerError maps InnerException through
            // this same map, so a chain of exceptions becomes a chain of nested Error objects.
            CreateMap<System.Exception, Error>()
                .ForMember(destination => destination.Description, option => option.MapFrom(source => source.Message))
                .ForMember(destination => destination.ErrorCode, option => option.Ignore())
                .ForMember(
                    destination => destination.InnerError, option => option.MapFrom(source => source.InnerException))
                .ForMember(destination => destination.Information, option => option.Ignore())
                .ForMember(destination => destination.Fatal, option => option.Ignore());
            // IncludeBase reuses the Description and InnerError rules of the exception map, and
            // this map adds the ErrorCode that plain exceptions lack.
            CreateMap<TechToolException, Error>()
                .IncludeBase<System.Exception, Error>()
                .ForMember(
                    destination => destination.ErrorCode, option => option.MapFrom(source => source.ErrorCode));
            CreateMap<Entities.Error, Error>();
            CreateMap<ErrorContainer, CancelFileTransferResponse>();
            CreateMap<ErrorContainer, StartFldReadoutResponse>();
            // Contract identifiers come from the entity's EswmId here and in the product update
            // and job maps below.
            CreateMap<IswFileTransferStatus, FileTransferStatusResponse>().ForMember(
                destination => destination.Id, option => option.MapFrom(source => source.EswmId));
            CreateMap<IswAvailableProductUpdates, ProductUpdatesResponse>()
                .ForMember(destination => destination.Id, option => option.MapFrom(source => source.EswmId))
                .ForMember(
                    destination => destination.IsUpdateRequired,
                    option => option.MapFrom(source => source.IsUpdateRequired));
            CreateMap<StoredIswProductUpdates, StoredProductUpdatesResponse>();
            CreateMap<SoftwareDownloadJob, IswJob>().ForMember(
                destination => destination.Id, option => option.MapFrom(source => source.EswmId));
            CreateMap<ErrorContainer, TransferFilesResponse>().ForMember(destination => destination.Id, option => option.Ignore());
            CreateMap<Entities.Product, Waf.ServiceContract.BusinessOrchestrator.DataContracts.Product>();

            CreateMap<ErrorContainer, ReportProductUpdateResponse>(); 
            
            CreateMap<Entities.Product, SeldeVan.Waf.EswManagement.Services.Product>(); 
            CreateMap<ResultDetails, SeldeVan.Waf.EswManagement.Services.ResultDetails>();

            CreateMap<StringAttachment, Baf.StringAttachment>()
                .ForMember(destination => destination.Id, option => option.Ignore())
                .ForMember(destination => destination.Name, option => option.Ignore());

            // Id and Name are left unset, and a StringAttachment passed as a ReportAttachment is
            // mapped to its reporting-service type.
            CreateMap<ReportAttachment, Baf.ReportAttachment>()
                .ForMember(destination => destination.Id, option => option.Ignore())
                .ForMember(destination => destination.Name, option => option.Ignore())
                .Include<StringAttachment, Baf.StringAttachment>();


        }
    }
}
