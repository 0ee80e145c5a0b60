// Stand-in for the WCF data contracts in namespace SeldeVan.Waf.ProductService.Services (the product service and the WAF services'
// common types, outside this repository): only the members the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductService.Services
{
    [DataContract]
    [KnownType("KnownTypes")]
    public class Request
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string ServiceId { get; set; }
        [DataMember]
        public string ClientId { get; set; }
        [DataMember]
        public string DealerId { get; set; }
        [DataMember]
        public string UserId { get; set; }
        [DataMember]
        public string Language { get; set; }
        [DataMember]
        public bool UseDefaultLanguage { get; set; }
        [DataMember]
        public string ProductId { get; set; }
        [DataMember]
        public bool NonBlockingExecution { get; set; }
        [DataMember]
        public bool ParallelExecution { get; set; }
        [DataMember]
        public RequestPriorityType Priority { get; set; }
        [DataMember]
        public int LockTimeout { get; set; }
        [DataMember]
        public List<Task> TaskList { get; set; }
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(Request).Assembly.GetTypes().Where(t => t != typeof(Request) && typeof(Request).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class SystemRequest : Request
    {

    }

    [DataContract]
    public class DataRequest : Request
    {

    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class Response
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public Error Error { get; set; }
        [DataMember]
        public bool ErrorInIncludedTask { get; set; }
        [DataMember]
        public List<TaskResponse> TaskResponseList { get; set; }
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(Response).Assembly.GetTypes().Where(t => t != typeof(Response) && typeof(Response).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class SystemResponse : Response
    {

    }

    [DataContract]
    public class DataResponse : Response
    {
        [DataMember]
        public bool IsApciError { get; set; }
    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class Task
    {
        [DataMember]
        public string Id { get; set; }
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(Task).Assembly.GetTypes().Where(t => t != typeof(Task) && typeof(Task).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class SystemTask : Task
    {

    }

    [DataContract]
    public class DataTask : Task
    {

    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class TaskResponse
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public Error Error { get; set; }
        [DataMember]
        public bool ApciPlusExecution { get; set; }
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(TaskResponse).Assembly.GetTypes().Where(t => t != typeof(TaskResponse) && typeof(TaskResponse).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class Error
    {
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public Error InnerError { get; set; }
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(Error).Assembly.GetTypes().Where(t => t != typeof(Error) && typeof(Error).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class TaskCancelledByUser : Error
    {

    }

    [DataContract]
    public enum RequestPriorityType
    {
        [EnumMember] Low,
        [EnumMember] Normal,
        [EnumMember] Medium,
        [EnumMember] High,
        [EnumMember] VeryHigh
    }

    [DataContract]
    public enum ExecutionState
    {
        [EnumMember] Executing,
        [EnumMember] InProgress,
        [EnumMember] Completed,
        [EnumMember] Aborted,
        [EnumMember] Ended
    }

    [DataContract]
    public enum ProductStatusType
    {
        [EnumMember] KeyOff,
        [EnumMember] KeyOn,
        [EnumMember] Connected,
        [EnumMember] Modified,
        [EnumMember] Serving,
        [EnumMember] Changed,
        [EnumMember] DisabledWithNewData,
        [EnumMember] EngineOff,
        [EnumMember] EngineOn,
        [EnumMember] EngineTurnOutputProtectionRequestInhibited,
        [EnumMember] ProductConnected,
        [EnumMember] ProductDisconnected
    }

    [DataContract]
    public class RegisterStatusCallbackRequest
    {
        [DataMember]
        public bool FilterOnSelectedAdapter { get; set; }
    }

    [DataContract]
    public class RegisterStatusCallbackResponse
    {
        [DataMember]
        public Error Error { get; set; }
        [DataMember]
        public string StatusCallbackRequestId { get; set; }
    }

    [DataContract]
    public class CancelStatusCallbackRequest
    {
        [DataMember]
        public string StatusCallbackRequestId { get; set; }
    }

    [DataContract]
    public class CancelStatusCallbackResponse
    {
        [DataMember]
        public Error Error { get; set; }
    }

    [DataContract]
    public class ReportStatusResponse
    {
        [DataMember]
        public ProductStatusType ProductStatus { get; set; }
        [DataMember]
        public string TargetProductId { get; set; }
        [DataMember]
        public AdapterStatusType AdapterStatus { get; set; }
        [DataMember]
        public SelectedProductStatusType SystemStatusSelected { get; set; }
    }

    [DataContract]
    public enum AdapterStatusType
    {
        [EnumMember] Unloaded,
        [EnumMember] Loaded,
        [EnumMember] Ready,
        [EnumMember] Connected,
        [EnumMember] ConnectedMsgDetected,
        [EnumMember] Disconnected,
        [EnumMember] CommunicationFault,
        [EnumMember] UnableToConnect,
        [EnumMember] CheckingFirmware,
        [EnumMember] FirmwareUpgradeRequired,
        [EnumMember] Akron
    }

    [DataContract]
    public enum SelectedProductStatusType
    {
        [EnumMember] SelectedProductDisconnected,
        [EnumMember] SelectedProductConnected
    }

    [DataContract]
    public class Product
    {
        [DataMember]
        public ProductMismatchStatus ProductMismatch { get; set; }
        [DataMember]
        public bool IsConnected { get; set; }
        [DataMember]
        public DateTime CentralDataRetrievedAt { get; set; }
        [DataMember]
        public DateTime PhysicalDataRetrievedAt { get; set; }
        [DataMember]
        public DateTime DateTimeSelected { get; set; }
        [DataMember]
        public ChassisType ChassisType { get; set; }
        [DataMember]
        public EmissionLevel EmissionLevel { get; set; }
        [DataMember]
        public Data Data { get; set; }
        [DataMember]
        public InformationReliability InformationReliability { get; set; }
        [DataMember]
        public List<ArchitectureType> PossibleArchitectures { get; set; }
        [DataMember]
        public string UserId { get; set; }
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
        [DataMember]
        public ModelIdentifierValues ModelIdentifierValues { get; set; }
        [DataMember]
        public List<LogicalNode> LogicalNodes { get; set; }
        [DataMember]
        public List<Variant> Variants { get; set; }
    }

    [DataContract]
    public class ProductIdentifierValues
    {
        [DataMember]
        public string ProductId { get; set; }
        [DataMember]
        public ChassisId ChassisId { get; set; }
        [DataMember]
        public string VIN { get; set; }
        [DataMember]
        public string RegNumber { get; set; }
    }

    [DataContract]
    public class ModelIdentifierValues
    {
        [DataMember]
        public string BusinessArea { get; set; }
        [DataMember]
        public string CompanyCode { get; set; }
        [DataMember]
        public ArchitectureType ElectricalSystem { get; set; }
        [DataMember]
        public bool MixedElectricalSystem { get; set; }
        [DataMember]
        public string MachineType { get; set; }
        [DataMember]
        public string Model { get; set; }
    }

    [DataContract]
    public class Variant
    {
        [DataMember]
        public string VariantId { get; set; }
        [DataMember]
        public string FamilyId { get; set; }
    }

    [DataContract]
    public class LogicalNode
    {
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public Protocol Protocol { get; set; }
        [DataMember]
        public PhysicalNode PhysicalNode { get; set; }
        [DataMember]
        public CentralNode CentralNode { get; set; }
        [DataMember]
        public bool PhysicalNodeHasBeenPresent { get; set; }
    }

    [DataContract]
    public class Node
    {
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public string Brand { get; set; }
        [DataMember]
        public ChassisId ChassisId { get; set; }
        [DataMember]
        public ArchitectureType ElectricalArchitecture { get; set; }
        [DataMember]
        public string PhysicalAddress { get; set; }
        [DataMember]
        public NodeCaption NodeCaption { get; set; }
        [DataMember]
        public NodeCaption NodeDescription { get; set; }
        [DataMember]
        public string NodeTemplateId { get; set; }
        [DataMember]
        public string MultiNodeEcuPartNumber { get; set; }
        [DataMember]
        public bool IsSoftwareSupported { get; set; }
        [DataMember]
        public List<HardwareComponent> HardwareComponents { get; set; }
        [DataMember]
        public List<SoftwareComponent> SoftwareComponents { get; set; }
        [DataMember]
        public List<DataComponent> DataComponents { get; set; }
    }

    [DataContract]
    public class PhysicalNode : Node
    {

    }

    [DataContract]
    public class CentralNode : Node
    {
        [DataMember]
        public LockStatus LockStatus { get; set; }
    }

    [DataContract]
    public class HardwareComponent
    {
        [DataMember]
        public string Module { get; set; }
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string Revision { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    [DataContract]
    public class SoftwareComponent
    {
        [DataMember]
        public string Module { get; set; }
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string Revision { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    [DataContract]
    public class DataComponent
    {
        [DataMember]
        public string Module { get; set; }
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string Revision { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    [DataContract]
    public class LockStatus
    {
        [DataMember]
        public LockType LockState { get; set; }
        [DataMember]
        public string Caller { get; set; }
        [DataMember]
        public string CallerType { get; set; }
        [DataMember]
        public string ClientId { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
        [DataMember]
        public string JobId { get; set; }
        [DataMember]
        public string OperationId { get; set; }
        [DataMember]
        public OperationTypeEnum OperationType { get; set; }
        [DataMember]
        public string PartnerId { get; set; }
        [DataMember]
        public string PartnerName { get; set; }
        [DataMember]
        public string UserId { get; set; }
    }

    [DataContract]
    public enum Protocol
    {
        [EnumMember] Unknown,
        [EnumMember] J1939,
        [EnumMember] Obd2,
        [EnumMember] PRODUCTION,
        [EnumMember] OnlyPhy,
        [EnumMember] FILE,
        [EnumMember] Iso14230,
        [EnumMember] Iso15765,
        [EnumMember] Iso9141,
        [EnumMember] SaeJ1587,
        [EnumMember] SaeJ1939
    }

    [DataContract]
    public class Parameter
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public List<NodeId> SourceNodes { get; set; }
        [DataMember]
        public ParameterType Type { get; set; }
        [DataMember]
        public List<ParameterGroup> Groups { get; set; }
        [DataMember]
        public bool GuiVisible { get; set; }
        [DataMember]
        public string ValueAsXml { get; set; }
        [DataMember]
        public string MetadataAsXml { get; set; }
        [DataMember]
        public string GlobalDataAsXml { get; set; }
        [DataMember]
        public Error Error { get; set; }
    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class ParameterFilter
    {

        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(ParameterFilter).Assembly.GetTypes().Where(t => t != typeof(ParameterFilter) && typeof(ParameterFilter).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class CodeParameterFilter : ParameterFilter
    {
        [DataMember]
        public List<string> Codes { get; set; }
    }

    [DataContract]
    public class GroupParameterFilter : ParameterFilter
    {
        [DataMember]
        public List<string> Groups { get; set; }
    }

    [DataContract]
    public class NodeCaption
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public string Family { get; set; }
    }

    [DataContract]
    public class Data
    {

    }

    [DataContract]
    public class Tea2Data : Data
    {
        [DataMember]
        public List<OBDLegislation> OBDLegislations { get; set; }
    }

    [DataContract]
    public class OBDLegislation
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool Enabled { get; set; }
    }

    [DataContract]
    public enum InformationReliability
    {
        [EnumMember] Full
    }

    [DataContract]
    public enum OperationTypeEnum
    {
        [EnumMember] Update,
        [EnumMember] Replace,
        [EnumMember] Refresh,
        [EnumMember] Kit,
        [EnumMember] Campaign,
        [EnumMember] AccessoryKit,
        [EnumMember] Change,
        [EnumMember] ChangeDefaultOption,
        [EnumMember] ChangeLanguage,
        [EnumMember] ConfigureNewProduct,
        [EnumMember] DesignUpdate,
        [EnumMember] DomainAcceptanceTest,
        [EnumMember] OfflineKit,
        [EnumMember] PreReleaseVerification,
        [EnumMember] ReplaceFromInstalled,
        [EnumMember] ReplaceFromInstalledStep2,
        [EnumMember] ResolveNode,
        [EnumMember] ResolveProduct,
        [EnumMember] ServiceKit,
        [EnumMember] SingleUpdate,
        [EnumMember] SynchronizeControlUnitDataWithProductionData,
        [EnumMember] UpdateSoftware,
        [EnumMember] Warehouse,
        [EnumMember] WarehouseCorrection
    }

    [DataContract]
    public enum ParameterType
    {
        [EnumMember] Product,
        [EnumMember] Configuration,
        [EnumMember] Customer,
        [EnumMember] Log
    }

    [DataContract]
    public enum ReadProductParametersReportMode
    {
        [EnumMember] Complete,
        [EnumMember] Progressive
    }

    [DataContract]
    public class ParameterException
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public List<ParameterGroup> Groups { get; set; }
        [DataMember]
        public string MetadataAsXml { get; set; }
        [DataMember]
        public string GlobalDataAsXml { get; set; }
        [DataMember]
        public string Tea2MetadataAsXml { get; set; }
        [DataMember]
        public string Tea2GlobalDataAsXml { get; set; }
        [DataMember]
        public string Tea2PlusMetadataAsXml { get; set; }
        [DataMember]
        public string Tea2PlusGlobalDataAsXml { get; set; }
        [DataMember]
        public ParameterType ParameterType { get; set; }
        [DataMember]
        public List<NodeParameterContainer> NodeParameterContainers { get; set; }
    }

    [DataContract]
    public class ParameterContext
    {
        [DataMember]
        public List<Parameter> RelatedParameters { get; set; }
        [DataMember]
        public List<ParameterRelation> Relations { get; set; }
    }

    [DataContract]
    public class GroupTypeParameterFilter : ParameterFilter
    {
        [DataMember]
        public List<string> ExcludeGroups { get; set; }
        [DataMember]
        public string GroupType { get; set; }
    }

    [DataContract]
    public class LevelParameterFilter : ParameterFilter
    {
        [DataMember]
        public ParameterLevelType Level { get; set; }
    }

    [DataContract]
    public class Tea2LPDFilter : ParameterFilter
    {
        [DataMember]
        public int FilterId { get; set; }
        [DataMember]
        public bool UseLevel { get; set; }
        [DataMember]
        public bool Exclude { get; set; }
        [DataMember]
        public int Level { get; set; }
    }

    [DataContract]
    public class Tea2PIDFilter : ParameterFilter
    {
        [DataMember]
        public List<string> Pids { get; set; }
    }

    [DataContract]
    public class ParameterContainer
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Value { get; set; }
    }

    [DataContract]
    public class ParameterCaption
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    /// <summary>Request ids that name a request kind instead of one request.</summary>
    public enum DedicatedRequestIdentifierType
    {
        RequestCacheableData
    }

    [DataContract]
    public class ProductMismatchStatus
    {
        [DataMember]
        public bool PhysicalChassisIdDivergence { get; set; }
        [DataMember]
        public bool SoftwareMismatch { get; set; }
        [DataMember]
        public bool PhysicalNodesMissing { get; set; }
        [DataMember]
        public bool CentralNodesMissing { get; set; }
        [DataMember]
        public bool HardwareMismatch { get; set; }
        [DataMember]
        public bool CentralNodesLocked { get; set; }
    }

    [DataContract]
    public class ParameterGroup
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Description { get; set; }
    }

    [DataContract]
    public class SoftwareCaption
    {
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    [DataContract]
    public class DtcCaptionInfo
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public string Msw { get; set; }
        [DataMember]
        public DtcIdentifier DtcIdentifier { get; set; }
    }

    [DataContract]
    public class DtcCaptions
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Caption { get; set; }
        [DataMember]
        public string FailureTypeCaption { get; set; }
    }

    [DataContract]
    public class PartNumberArchitectureContainer
    {
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public ArchitectureType Architecture { get; set; }
    }

    [DataContract]
    public class Rp1210Support
    {
        [DataMember]
        public string AdapterId { get; set; }
        [DataMember]
        public string VendorName { get; set; }
        [DataMember]
        public string VendorDll { get; set; }
        [DataMember]
        public bool IsConnected { get; set; }
        [DataMember]
        public bool IsProductConnected { get; set; }
        [DataMember]
        public bool IsSmartCablePresent { get; set; }
        [DataMember]
        public ConnectionMode ConnectionMode { get; set; }
        [DataMember]
        public List<DeviceInformation> Devices { get; set; }
        [DataMember]
        public List<AdapterInformation> AdapterInformations { get; set; }
        [DataMember]
        public List<UwaWlanSetting> Settings { get; set; }
    }

    [DataContract]
    public class DeviceInformation
    {
        [DataMember]
        public short DeviceId { get; set; }
        [DataMember]
        public string DeviceName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public MultiChannelSupport MultiCanSupport { get; set; }
        [DataMember]
        public List<Protocol> Protocols { get; set; }
        [DataMember]
        public string PortNumber { get; set; }
    }

    [DataContract]
    [KnownType(typeof(UwaInformation))]
    public class AdapterInformation
    {
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public Version HardwareVersion { get; set; }
        [DataMember]
        public Version SoftwareVersion { get; set; }
    }

    [DataContract]
    public class UwaInformation : AdapterInformation
    {
        [DataMember]
        public string MacAddress { get; set; }
        [DataMember]
        public string SdMemorySpace { get; set; }
    }

    [DataContract]
    public class UwaWlanSetting
    {
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string NickName { get; set; }
        [DataMember]
        public WlanMode CommunicationMode { get; set; }
        [DataMember]
        public AdHocWlanSetting AdHocWlanSetting { get; set; }
        [DataMember]
        public InfraWlanSetting InfraWlanSetting { get; set; }
    }

    [DataContract]
    public class AdHocWlanSetting
    {
        [DataMember]
        public byte Channel { get; set; }
        [DataMember]
        public System.Net.IPAddress HostIpNumber { get; set; }
        [DataMember]
        public System.Net.IPAddress IpNumber { get; set; }
        [DataMember]
        public System.Net.IPAddress NetMask { get; set; }
        [DataMember]
        public string Ssid { get; set; }
    }

    [DataContract]
    public class InfraWlanSetting
    {
        [DataMember]
        public string Ssid { get; set; }
        [DataMember]
        public System.Net.IPAddress IpNumber { get; set; }
        [DataMember]
        public System.Net.IPAddress NetMask { get; set; }
        [DataMember]
        public System.Net.IPAddress Gateway { get; set; }
        [DataMember]
        public WlanSecurityLevel AuthMode { get; set; }
        [DataMember]
        public string AuthUser { get; set; }
        [DataMember]
        public string AuthPass { get; set; }
        [DataMember]
        public System.Security.Cryptography.X509Certificates.X509Certificate Certificate { get; set; }
        [DataMember]
        public string PreSharedKey { get; set; }
        [DataMember]
        public byte[] WepKey { get; set; }
    }

    [DataContract]
    public class FirmwareFile
    {
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string FilePath { get; set; }
    }

    [DataContract]
    public class AdapterFault
    {
        [DataMember]
        public string FaultCodeId { get; set; }
        [DataMember]
        public AdapterFaultState State { get; set; }
        [DataMember]
        public string Description { get; set; }
    }

    [DataContract]
    public enum AdapterFaultState
    {
        [EnumMember] Active,
        [EnumMember] Inactive,
        [EnumMember] Pending
    }

    [DataContract]
    public enum UpgradeFirmwareStatus
    {
        [EnumMember] Error,
        [EnumMember] FlashMemoryPrepared,
        [EnumMember] PreparationSucceed,
        [EnumMember] SoftwareTransferring,
        [EnumMember] Succeed,
        [EnumMember] UpgradingInProgress
    }

    [DataContract]
    public enum WlanMode
    {
        [EnumMember] UsbOnly,
        [EnumMember] UsbAndDirectly,
        [EnumMember] UsbAndAccessPoint,
        [EnumMember] UsbAndAccessPointReserved
    }

    [DataContract]
    public enum WlanSecurityLevel
    {
        [EnumMember] No,
        [EnumMember] Wep,
        [EnumMember] Wpa,
        [EnumMember] Radius
    }

    [DataContract]
    public enum MasterAdapterSelection
    {
        [EnumMember] Adapter,
        [EnumMember] PersistantMemory
    }

    [DataContract]
    public enum ConnectionMode
    {
        [EnumMember] Auto,
        [EnumMember] Usb,
        [EnumMember] Wifi
    }

    [DataContract]
    public enum MultiChannelSupport
    {
        [EnumMember] NotSupported,
        [EnumMember] Required
    }

    [DataContract]
    [KnownType("KnownTypes")]
    public class Fault
    {

        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(Fault).Assembly.GetTypes().Where(t => t != typeof(Fault) && typeof(Fault).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class J1587Fault : Fault
    {
        [DataMember]
        public DtcMappedStatusEnum FaultStatus { get; set; }
    }

    [DataContract]
    public class J1939Fault : Fault
    {
        [DataMember]
        public J1939FaultStatusType FaultStatus { get; set; }
    }

    [DataContract]
    public class Tea2PlusFault : Fault
    {
        [DataMember]
        public DtcMappedStatusEnum DtcMappedStatus { get; set; }
    }

    [DataContract]
    public enum J1939FaultStatusType
    {
        [EnumMember] Undefined,
        [EnumMember] Active,
        [EnumMember] Pending,
        [EnumMember] PreviouslyActive,
        [EnumMember] CurrentlyActive,
        [EnumMember] Other
    }

    [DataContract]
    public enum DtcMappedStatusEnum
    {
        [EnumMember] Inactive,
        [EnumMember] Active
    }

    [DataContract]
    public enum RemoteSoftwareDownloadState
    {
        [EnumMember] NoPackage,
        [EnumMember] PendingParameterPackage,
        [EnumMember] PendingSoftwarePackage
    }

    [DataContract]
    public enum BroadcastType
    {
        [EnumMember] None,
        [EnumMember] ParameterProgramming
    }

    [DataContract]
    public enum MeasurementSystemType
    {
        [EnumMember] Si,
        [EnumMember] Us,
        [EnumMember] Tea2Metric,
        [EnumMember] Tea2Imperial,
        [EnumMember] ApciPlusMetric,
        [EnumMember] ApciPlusImperial,
        [EnumMember] Metric_Tea2WithMetric,
        [EnumMember] Metric_Tea2PlusWithMetric,
        [EnumMember] Metric_Tea3WithMetric,
        [EnumMember] Us_Tea2WithImperial,
        [EnumMember] Us_Tea2PlusWithImperial,
        [EnumMember] Us_Tea3WithImperial
    }

    [DataContract]
    public enum Tea2ParameterIdType
    {
        [EnumMember] Pid,
        [EnumMember] Sid,
        [EnumMember] Ppid,
        [EnumMember] Psid
    }

    [DataContract]
    public enum DatabaseVariant
    {
        [EnumMember] Apci,
        [EnumMember] Vehicle
    }

    [DataContract]
    public class PartialFail : Error
    {

    }

    [DataContract]
    public class NoConnectedProduct : Error
    {

    }

    [DataContract]
    public class NoProductSelected : Error
    {

    }

    [DataContract]
    public class AdapterNotConnected : Error
    {

    }

    [DataContract]
    public class AdapterNotAvailable : Error
    {

    }

    [DataContract]
    public class ConnectedProductKeyOff : Error
    {

    }

    [DataContract]
    public class ConnectedProductKeyError : Error
    {

    }

    [DataContract]
    public class ConnectedProductNotResponding : Error
    {

    }

    [DataContract]
    public class TimeoutWaitingForProductId : Error
    {

    }

    [DataContract]
    public class SelectedProductDifferentFromConnected : Error
    {

    }

    [DataContract]
    public class SelectedProductNotAvailable : Error
    {

    }

    [DataContract]
    public class SelectedProductNotConnected : Error
    {

    }

    [DataContract]
    public class NotAuthorizedToUseProduct : Error
    {

    }

    [DataContract]
    public class NotAuthorizedToUseWarehouse : Error
    {

    }

    [DataContract]
    public class IncompatibleFirmware : Error
    {

    }

    [DataContract]
    public class FailedToReadInformation : Error
    {

    }

    [DataContract]
    public class FailedToReadParameter : Error
    {

    }

    [DataContract]
    public class CSDownloadDataFailed : Error
    {

    }

    [DataContract]
    public class TaskProductConnectionMissing : Error
    {

    }

    [DataContract]
    public class ProductNotAvailable : Error
    {

    }

    [DataContract]
    public class DatabaseInformation
    {
        [DataMember]
        public DatabaseType Type { get; set; }
        [DataMember]
        public DateTime LastUpdate { get; set; }
        [DataMember]
        public string Version { get; set; }
    }

    [DataContract]
    public class LibraryInformation
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Version { get; set; }
    }

    [DataContract]
    public class EmissionLevel
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Caption { get; set; }
    }

    [DataContract]
    public class ParameterResult
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public Error Error { get; set; }
    }

    [DataContract]
    public class ParameterRelation
    {
        [DataMember]
        public string Greater { get; set; }
        [DataMember]
        public string Less { get; set; }
    }

    [DataContract]
    public class NodeParameterContainer
    {
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public string ValueAsXml { get; set; }
    }

    [DataContract]
    public class ExecutionStateChange
    {
        [DataMember]
        public ExecutionState State { get; set; }
        [DataMember]
        public DateTime StartTime { get; set; }
    }

    [DataContract]
    public class DtcIdentifier
    {

    }

    [DataContract]
    public class Tea2DtcIdentifier : DtcIdentifier
    {
        [DataMember]
        public int FaultIdentifier { get; set; }
        [DataMember]
        public Tea2ParameterIdType FaultIdentifierType { get; set; }
        [DataMember]
        public byte FaultType { get; set; }
        [DataMember]
        public ReadinessType ReadinessType { get; set; }
    }

    [DataContract]
    public class Tea2PlusDtcIdentifier : DtcIdentifier
    {
        [DataMember]
        public string Doid { get; set; }
        [DataMember]
        public byte FailureTypeByte { get; set; }
    }

    [DataContract]
    public enum ReadinessType
    {
        [EnumMember] None
    }

    [DataContract]
    public enum AdapterAvailability
    {
        [EnumMember] NotAvailable,
        [EnumMember] Available,
        [EnumMember] Connected
    }

    [DataContract]
    public class SmartCableInformation
    {
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string HardwareRevision { get; set; }
        [DataMember]
        public string SoftwareVersion { get; set; }
        [DataMember]
        public string BootVersion { get; set; }
        [DataMember]
        public string ProductionDate { get; set; }
    }

    [DataContract]
    public enum ParameterLevelType
    {
        [EnumMember] Guide,
        [EnumMember] Custom
    }

    [DataContract]
    public enum DatabaseType
    {
        [EnumMember] Aftermarket,
        [EnumMember] Manufacture
    }

    [DataContract]
    public enum LockType
    {
        [EnumMember] Unlocked,
        [EnumMember] Ordered,
        [EnumMember] Delivered,
        [EnumMember] Confirmed
    }
}
