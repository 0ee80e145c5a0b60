// Stand-in for the WCF data contracts in namespace SeldeVan.Waf.ProductService.Services.SystemTasks (the product service and the WAF services'
// common types, outside this repository): only the members the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ProductService.Services.SystemTasks
{
    [DataContract]
    public class GetCachedProductInformationTask : SystemTask
    {
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
        [DataMember]
        public bool RetrievePhysicalNodeInformation { get; set; }
        [DataMember]
        public bool RetrieveCentralNodeInformation { get; set; }
    }

    [DataContract]
    public class GetCachedProductInformationResponse : TaskResponse
    {
        [DataMember]
        public Product Product { get; set; }
    }

    [DataContract]
    public class GetCentralProductInformationTask : SystemTask
    {
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
        [DataMember]
        public bool PersistProductData { get; set; }
    }

    [DataContract]
    public class GetCentralProductInformationResponse : TaskResponse
    {
        [DataMember]
        public Product Product { get; set; }
    }

    [DataContract]
    public class CancelTask : SystemTask
    {
        [DataMember]
        public string RequestId { get; set; }
        [DataMember]
        public string TaskId { get; set; }
    }

    [DataContract]
    public class CancelResponse : TaskResponse
    {

    }

    [DataContract]
    public class GetSelectedAdapterTask : SystemTask
    {

    }

    [DataContract]
    public class GetSelectedAdapterResponse : TaskResponse
    {
        [DataMember]
        public Rp1210Support Adapter { get; set; }
        [DataMember]
        public AdapterAvailability Status { get; set; }
    }

    [DataContract]
    public class GetProductIdTask : SystemTask
    {
        [DataMember]
        public string AdapterId { get; set; }
        [DataMember]
        public bool WaitForAdapterAvailability { get; set; }
        [DataMember]
        public bool WaitForProductConnection { get; set; }
        [DataMember]
        public bool WaitForProductIdentification { get; set; }
    }

    [DataContract]
    public class GetProductIdResponse : TaskResponse
    {
        [DataMember]
        public string ProductId { get; set; }
    }

    [DataContract]
    public class IsLockedTask : SystemTask
    {

    }

    [DataContract]
    public class IsLockedResponse : TaskResponse
    {
        [DataMember]
        public bool IsLocked { get; set; }
        [DataMember]
        public string LockingServiceId { get; set; }
    }

    [DataContract]
    public class LockApciDatabasesTask : SystemTask
    {
        [DataMember]
        public int WaitForLockTimeout { get; set; }
        [DataMember]
        public int LockTimeout { get; set; }
        [DataMember]
        public bool IsHighPriority { get; set; }
    }

    [DataContract]
    public class UnlockApciDatabasesTask : SystemTask
    {

    }

    [DataContract]
    public class GetStatusTask : SystemTask
    {
        [DataMember]
        public string RequestId { get; set; }
    }

    [DataContract]
    public class GetStatusResponse : TaskResponse
    {
        [DataMember]
        public bool IsProductConnected { get; set; }
        [DataMember]
        public List<ExecutionStateChange> StateHistory { get; set; }
    }

    [DataContract]
    public class GetParametersMetadataTask : SystemTask
    {
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public ParameterFilter ParameterFilter { get; set; }
        [DataMember]
        public bool RetrieveMetadata { get; set; }
    }

    [DataContract]
    public class GetParametersMetadataResponse : TaskResponse
    {
        [DataMember]
        public List<Parameter> Parameters { get; set; }
    }

    [DataContract]
    public class SelectProductTask : SystemTask
    {
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
        [DataMember]
        public ModelIdentifierValues ModelIdentifierValues { get; set; }
    }

    [DataContract]
    public class SelectProductResponse : TaskResponse
    {
        [DataMember]
        public DateTime? DateTimeSelected { get; set; }
    }

    [DataContract]
    public class GetSmartCableInformationTask : SystemTask
    {

    }

    [DataContract]
    public class GetSmartCableInformationResponse : TaskResponse
    {
        [DataMember]
        public SmartCableInformation CableInformation { get; set; }
    }

    [DataContract]
    public class RefreshPhysicalNodesTask : SystemTask
    {

    }

    [DataContract]
    public class GetCachedProductsTask : SystemTask
    {

    }

    [DataContract]
    public class GetCachedProductsResponse : TaskResponse
    {
        [DataMember]
        public List<Product> Products { get; set; }
    }

    [DataContract]
    public class DeleteCachedProductInformationTask : SystemTask
    {
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
    }

    [DataContract]
    public class DeleteCachedProductInformationResponse : TaskResponse
    {

    }

    [DataContract]
    public class DeleteCachedCentralProductInformationTask : SystemTask
    {
        [DataMember]
        public ProductIdentifierValues ProductIdentifierValues { get; set; }
    }

    [DataContract]
    public class DeleteCachedCentralProductInformationResponse : TaskResponse
    {

    }

    [DataContract]
    public class ValidateApciPlusDatabaseLoginTask : SystemTask
    {

    }

    [DataContract]
    public class ValidateApciPlusDatabaseLoginResponse : TaskResponse
    {
        [DataMember]
        public bool PasswordIsValid { get; set; }
    }

    [DataContract]
    public class ConvertUnitTask : SystemTask
    {
        [DataMember]
        public string CurrentUnit { get; set; }
        [DataMember]
        public string TargetUnit { get; set; }
        [DataMember]
        public MeasurementSystemType TargetMeasurementSystem { get; set; }
        [DataMember]
        public int NumberOfDecimals { get; set; }
        [DataMember]
        public double[] Values { get; set; }
    }

    [DataContract]
    public class ConvertUnitResponse : TaskResponse
    {
        [DataMember]
        public string NewUnit { get; set; }
        [DataMember]
        public int NewNumberOfDecimals { get; set; }
        [DataMember]
        public double[] Values { get; set; }
    }

    [DataContract]
    public class GetParameterCaptionsTask : SystemTask
    {
        [DataMember]
        public IList<string> CodeList { get; set; }
    }

    [DataContract]
    public class GetParameterCaptionsResponse : TaskResponse
    {
        [DataMember]
        public List<ParameterCaption> ParameterCaptions { get; set; }
    }

    [DataContract]
    public class GetDtcCaptionsTask : SystemTask
    {
        [DataMember]
        public List<DtcCaptionInfo> DtcCaptionInfoList { get; set; }
    }

    [DataContract]
    public class GetDtcCaptionsResponse : TaskResponse
    {
        [DataMember]
        public List<DtcCaptions> DtcCaptionsList { get; set; }
    }

    [DataContract]
    public class GetSoftwareCaptionsTask : SystemTask
    {
        [DataMember]
        public IList<PartNumberArchitectureContainer> PartNumbers { get; set; }
    }

    [DataContract]
    public class GetSoftwareCaptionsResponse : TaskResponse
    {
        [DataMember]
        public List<SoftwareCaption> SoftwareCaptions { get; set; }
    }

    [DataContract]
    public class GetNodeCaptionsTask : SystemTask
    {
        [DataMember]
        public ChassisId ChassisId { get; set; }
        [DataMember]
        public IList<NodeId> NodeIds { get; set; }
    }

    [DataContract]
    public class GetNodeCaptionsResponse : TaskResponse
    {
        [DataMember]
        public List<CentralNode> CentralNodes { get; set; }
    }

    [DataContract]
    public class ApciInformationTask : SystemTask
    {
        [DataMember]
        public DatabaseVariant DatabaseVariant { get; set; }
    }

    [DataContract]
    public class ApciInformationResponse : TaskResponse
    {
        [DataMember]
        public List<DatabaseInformation> InstalledDatabases { get; set; }
        [DataMember]
        public List<LibraryInformation> Libraries { get; set; }
    }

    [DataContract]
    public class GetAdapterFirmwareUpgradeStatusResponse : TaskResponse
    {
        [DataMember]
        public uint Progress { get; set; }
        [DataMember]
        public bool DownloadInProgress { get; set; }
        [DataMember]
        public UpgradeFirmwareStatus Status { get; set; }
    }
}
