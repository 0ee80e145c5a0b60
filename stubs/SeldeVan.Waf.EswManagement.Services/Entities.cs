// Stand-in for the outside assembly SeldeVan.Waf.EswManagement.Services: the data contracts of the ESW
// management service (products, jobs, nodes, updates, errors), only the members the suite reads and sets.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.EswManagement.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(LockError))]
    public class Error
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Source { get; set; }
        [DataMember] public bool Fatal { get; set; }
        [DataMember] public Error InnerError { get; set; }
    }

    /// <summary>The error that tells which nodes are locked by whom.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class LockError : Error
    {
        [DataMember] public List<LockErrorItem> LockErrors { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class LockErrorItem
    {
        [DataMember] public List<NodeId> Nodes { get; set; }
        [DataMember] public string ClientId { get; set; }
        [DataMember] public DateTime Date { get; set; }
        [DataMember] public string PartnerId { get; set; }
        [DataMember] public string PartnerName { get; set; }
        [DataMember] public string UserId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Product
    {
        [DataMember] public ChassisId ChassisId { get; set; }
        [DataMember] public string VIN { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductWithRegistrationData
    {
        [DataMember] public ChassisId ChassisId { get; set; }
        [DataMember] public string VIN { get; set; }
        [DataMember] public string CountryOfOperation { get; set; }
        [DataMember] public string ModelId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum Operation
    {
        [EnumMember] None,
        [EnumMember] Unknown,
        [EnumMember] Update,
        [EnumMember] Refresh,
        [EnumMember] Replace,
        [EnumMember] Campaign,
        [EnumMember] ChangeLanguage,
        [EnumMember] Warehouse,
        [EnumMember] ForceVDA,
        [EnumMember] Kit,
        [EnumMember] PreReleaseVerification,
        [EnumMember] OfflineKit,
        [EnumMember] ResolveProduct,
        [EnumMember] ResolveNode,
        [EnumMember] ServiceKit,
        [EnumMember] SingleUpdate,
        [EnumMember] Diagsw
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum OperationParameterType
    {
        [EnumMember] CampaignSCCNo = 1,
        [EnumMember] KitNo,
        [EnumMember] HardwarePartNo,
        [EnumMember] FirstLanguage,
        [EnumMember] SecondLanguage
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class OperationParameter
    {
        [DataMember] public OperationParameterType Key { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class HardwarePartnumberItem
    {
        [DataMember] public string OldValue { get; set; }
        [DataMember] public string NewValue { get; set; }
        [DataMember] public string SerialNumber { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class HardwareSpecification
    {
        [DataMember] public HardwarePartnumberItem MainHardware { get; set; }
        [DataMember] public List<HardwarePartnumberItem> SubHardwarePartnumbers { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RequestedNode
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public bool HasToBeRemoved { get; set; }
        [DataMember] public bool RequiresSerialNumber { get; set; }
        [DataMember] public bool RequiresNewHardware { get; set; }
        [DataMember] public HardwareSpecification HardwareSpecification { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum CommercialPartStatus
    {
        [EnumMember] Chargeable,
        [EnumMember] NotChargeable
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class NodeStatus
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public CommercialPartStatus CommercialPartStatus { get; set; }
        [DataMember] public string CommercialPartNumber { get; set; }
        [DataMember] public string CommercialPartDescription { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StoredNode
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public bool RequestedNode { get; set; }
        [DataMember] public HardwarePartnumberItem HardwarePartnumber { get; set; }
        [DataMember] public List<HardwarePartnumberItem> SubHardwarePartnumbers { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Job
    {
        [DataMember] public string JobId { get; set; }
        [DataMember] public Product Product { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime DateOrdered { get; set; }
        [DataMember] public Operation Operation { get; set; }
        [DataMember] public string OperationIdentifier { get; set; }
        [DataMember] public List<StoredNode> StoredNodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class IswJob
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    [Flags]
    public enum UpdateOptions
    {
        [EnumMember] NewOnly = 1,
        [EnumMember] HardwareParts = 2,
        [EnumMember] Languages = 4,
        [EnumMember] Campaigns = 8
    }

    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(HardwareReplacements))]
    [KnownType(typeof(CampaignUpdate))]
    [KnownType(typeof(LanguageUpdate))]
    public class Update
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class HardwareReplacements : Update
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public List<string> HardwarePartNumbers { get; set; }
        [DataMember] public List<SubHardwareReplacement> SubHardwareReplacements { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SubHardwareReplacement
    {
        [DataMember] public string CurrentSubHardwarePartNumber { get; set; }
        [DataMember] public List<string> SubHardwareReplacementPartNumbers { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CampaignUpdate : Update
    {
        [DataMember] public string SCCNo { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string KitNumber { get; set; }
        [DataMember] public List<CampaignOperation> Operations { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CampaignOperation
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public ArchitectureType ElectricalArchitecure { get; set; }
        [DataMember] public string OperationNumber { get; set; }
        [DataMember] public string OperationDescription { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class LanguageUpdate : Update
    {
        [DataMember] public List<NodeId> Nodes { get; set; }
        [DataMember] public string EmptyLanguageValue { get; set; }
        [DataMember] public List<AvailableLanguage> Languages { get; set; }
        [DataMember] public List<CurrentLanguage> InstalledLanguages { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class AvailableLanguage
    {
        [DataMember] public string LanguageCode { get; set; }
        [DataMember] public bool LargeSize { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CurrentLanguage
    {
        [DataMember] public string LanguageCode { get; set; }
        [DataMember] public int Position { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum TransferType
    {
        [EnumMember] Ecu,
        [EnumMember] Ethernet,
        [EnumMember] Usb
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum FileTransferStatus
    {
        [EnumMember] NotStarted,
        [EnumMember] InProgress,
        [EnumMember] Completed,
        [EnumMember] Failed,
        [EnumMember] Cancelled,
        [EnumMember] Error,
        [EnumMember] Finish
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum NodeLockStatus
    {
        [EnumMember] None = 0,
        [EnumMember] Ordered = 1,
        [EnumMember] Delivered = 2,
        [EnumMember] Confirmed = 3
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SoftwareLockNodeInformation
    {
        [DataMember] public NodeLockStatus LockStatus { get; set; }
        [DataMember] public string ClientId { get; set; }
        [DataMember] public DateTime Date { get; set; }
        [DataMember] public List<NodeId> Nodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ResultDetails
    {
        [DataMember] public int ResultCode { get; set; }
        [DataMember] public string Result { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CommercialPartRequestItem
    {
        [DataMember] public string ParameterCode { get; set; }
        [DataMember] public ArchitectureType ArchitectureType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CommercialPartResponseItem
    {
        [DataMember] public string ParameterCode { get; set; }
        [DataMember] public CommercialPartStatus CommercialPartStatus { get; set; }
        [DataMember] public string CommercialPartNumber { get; set; }
    }

    /// <summary>A changed parameter reported to ESW management.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class ReportedParameter
    {
        [DataMember] public string Code { get; set; }
        [DataMember] public string Value { get; set; }
    }
}
