// The suite's own data contracts of SeldeVan.Waf.ServiceContract.BusinessOrchestrator (requests, responses and the
// entities they carry), with the members 050's gateways and mappings and 083's FLD readout client use.
using System.Collections.Generic;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Error
    {
        public Error() { }

        public Error(int errorCode, string description, string source, Error innerError)
        {
            ErrorCode = errorCode;
            Description = description;
            Source = source;
            InnerError = innerError;
        }

        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Source { get; set; }
        [DataMember] public Error InnerError { get; set; }
        [DataMember] public bool Information { get; set; }
        [DataMember] public bool Fatal { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Response
    {
        [DataMember] public Error Error { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Product
    {
        [DataMember] public ChassisId ChassisId { get; set; }
        [DataMember] public string Vin { get; set; }
        [DataMember] public string ProductId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum TransferType
    {
        [EnumMember] Usb,
        [EnumMember] Ethernet
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum ProductUpdateOperation
    {
        [EnumMember] Replace = 0,
        [EnumMember] Update = 1
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum FileTransferStatus
    {
        [EnumMember] NotStarted = 0,
        [EnumMember] InProgress = 1,
        [EnumMember] Completed = 2,
        [EnumMember] Paused = 3,
        [EnumMember] Cancelled = 4,
        [EnumMember] Error = 5
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum ResultSeverity
    {
        [EnumMember] Information = 0,
        [EnumMember] Warning = 1,
        [EnumMember] Error = 2
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ResultDetails
    {
        [DataMember] public ResultSeverity Result { get; set; }
        [DataMember] public int ResultCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IswJob
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public Product Product { get; set; }
        [DataMember] public TransferType TransferType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelFileTransferRequest
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelFileTransferResponse : Response
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FileTransferStatusRequest
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FileTransferStatusResponse : Response
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public FileTransferStatus DownloadStatus { get; set; }
        [DataMember] public int DownloadProgress { get; set; }
        [DataMember] public FileTransferStatus TransferStatus { get; set; }
        [DataMember] public int TransferProgress { get; set; }
        [DataMember] public TransferType TransferType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductUpdatesRequest
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public ProductUpdateOperation Operation { get; set; }
        [DataMember] public Product Product { get; set; }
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
        [DataMember] public string Versions { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportProductUpdateResponse : Response
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class TransferFilesRequest
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public string TargetPath { get; set; }
        [DataMember] public TransferType TransferType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class TransferFilesResponse : Response
    {
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StartFldReadoutRequest
    {
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StartFldReadoutResponse : Response
    {
    }
}
