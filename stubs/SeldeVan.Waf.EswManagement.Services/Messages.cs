// Stand-in for the outside assembly SeldeVan.Waf.EswManagement.Services: the request and response
// contracts of the ESW management service, only the members the suite sets and reads.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.EswManagement.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Response
    {
        [DataMember] public Error Error { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CommercialPartNumberRequest
    {
        [DataMember] public string CompanyCode { get; set; }
        [DataMember] public List<CommercialPartRequestItem> ParameterCodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CommercialPartNumberResponse : Response
    {
        [DataMember] public List<CommercialPartResponseItem> CommercialPartNumbers { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportParametersRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public List<ReportedParameter> Parameters { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportParametersResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductIdentificationRequest
    {
        [DataMember] public string RegistrationNumber { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductIdentificationResponse : Response
    {
        [DataMember] public List<ProductWithRegistrationData> Products { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdatesRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public UpdateOptions UpdateOptions { get; set; }
        [DataMember] public bool ForceUpdate { get; set; }
        [DataMember] public bool OnlyShowEswCampaigns { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdatesResponse : Response
    {
        [DataMember] public List<Update> Updates { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IsRMIProductRequest
    {
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IsRMIProductResponse : Response
    {
        [DataMember] public bool IsRMIProduct { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StoredSoftwareRequest
    {
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StoredSoftwareResponse : Response
    {
        [DataMember] public List<Job> CachedJobs { get; set; }
        [DataMember] public List<Job> JobsToReport { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RecallRemoteSoftwareDownloadRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string PartnerId { get; set; }
        [DataMember] public string JobId { get; set; }
        [DataMember] public IList<NodeId> Nodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RecallRemoteSoftwareDownloadResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateLockedNodesInformationRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public List<SoftwareLockNodeInformation> LockedNodeInformationList { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateLockedNodesInformationResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class SoftwareStatusRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public Operation Operation { get; set; }
        [DataMember] public List<RequestedNode> RequestedNodes { get; set; }
        [DataMember] public List<OperationParameter> OperationParameters { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SoftwareStatusResponse : Response
    {
        [DataMember] public string JobId { get; set; }
        [DataMember] public List<NodeStatus> Nodes { get; set; }
        /// <summary>The status name, one of the names of the client's software status flags.</summary>
        [DataMember] public string Status { get; set; }
        [DataMember] public bool SoftwareSupported { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadSoftwareRequest
    {
        [DataMember] public string JobId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadSoftwareResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadStatusResponse : Response
    {
        [DataMember] public int PercentCompleted { get; set; }
        [DataMember] public long Bandwidth { get; set; }
        [DataMember] public double EstimatedTimeLeftToCompleteDownload { get; set; }
        [DataMember] public long DownloadedFileSize { get; set; }
        [DataMember] public long TotalFileSize { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelRequest
    {
        [DataMember] public string JobId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class KitInfoRequest
    {
        [DataMember] public string KitNumber { get; set; }
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class KitInfoResponse : Response
    {
        [DataMember] public string KitNumber { get; set; }
        [DataMember] public List<RequestedNode> Nodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IswFilesRequest
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IswFilesResponse : Response
    {
        [DataMember] public List<string> Files { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum ProductUpdateOperation
    {
        [EnumMember] Replace = 0,
        [EnumMember] Update = 1,
        [EnumMember] InstallMandatory = 2
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductUpdatesRequest
    {
        [DataMember] public Product Product { get; set; }
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public ProductUpdateOperation Operation { get; set; }
        [DataMember] public string Versions { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductUpdatesResponse : Response
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public bool IsUpdateRequired { get; set; }
        [DataMember] public TransferType TransferType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StoredProductUpdatesRequest
    {
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StoredProductUpdatesResponse : Response
    {
        [DataMember] public List<IswJob> CachedJobs { get; set; }
        [DataMember] public List<IswJob> JobsToReport { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportProductUpdateRequest
    {
        [DataMember] public string IswJobId { get; set; }
        [DataMember] public ResultDetails ResultDetails { get; set; }
        [DataMember] public string SoftwareVersions { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportProductUpdateResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelFileTransferRequest
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelFileTransferResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class TransferFilesRequest
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string TargetPath { get; set; }
        [DataMember] public bool CopyToUsb { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class TransferFilesResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class FileTransferStatusResponse : Response
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public FileTransferStatus DownloadStatus { get; set; }
        [DataMember] public FileTransferStatus TransferStatus { get; set; }
        [DataMember] public int DownloadProgress { get; set; }
        [DataMember] public int TransferProgress { get; set; }
    }
}
