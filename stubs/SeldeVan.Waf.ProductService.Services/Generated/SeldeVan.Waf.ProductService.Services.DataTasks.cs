// Stand-in for the WCF data contracts in namespace SeldeVan.Waf.ProductService.Services.DataTasks (the product service and the WAF services'
// common types, outside this repository): only the members the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ProductService.Services.DataTasks
{
    [DataContract]
    public class ReadProductParametersTask : DataTask
    {
        [DataMember]
        public ParameterFilter ParameterFilter { get; set; }
        [DataMember]
        public bool RetrieveValue { get; set; }
        [DataMember]
        public bool RetrieveMetadata { get; set; }
        [DataMember]
        public bool RetrieveContext { get; set; }
        [DataMember]
        public bool IgnoreGuiVisible { get; set; }
        [DataMember]
        public bool OptimizeAddressParameterReading { get; set; }
        [DataMember]
        public ReadProductParametersReportMode ReportMode { get; set; }
    }

    [DataContract]
    public class ReadProductParametersResponse : TaskResponse
    {
        [DataMember]
        public List<Parameter> Parameters { get; set; }
        [DataMember]
        public List<ParameterException> ParameterExceptions { get; set; }
        [DataMember]
        public ParameterContext ParameterContext { get; set; }
    }

    [DataContract]
    public class ReadParametersTask : DataTask
    {
        [DataMember]
        public NodeId NodeId { get; set; }
        [DataMember]
        public ParameterFilter ParameterFilter { get; set; }
        [DataMember]
        public bool RetrieveValue { get; set; }
        [DataMember]
        public bool RetrieveMetadata { get; set; }
        [DataMember]
        public bool OptimizeAddressParameterReading { get; set; }
    }

    [DataContract]
    public class ReadParametersResponse : TaskResponse
    {
        [DataMember]
        public List<Parameter> Parameters { get; set; }
    }

    [DataContract]
    public class WriteProductParametersTask : DataTask
    {
        [DataMember]
        public List<ParameterContainer> Parameters { get; set; }
        [DataMember]
        public bool UseKeyOffOnReset { get; set; }
    }

    [DataContract]
    public class WriteProductParametersResponse : TaskResponse
    {
        [DataMember]
        public List<ParameterResult> Results { get; set; }
    }

    [DataContract]
    public class WriteProductParameterTask : DataTask
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string ValueAsXml { get; set; }
    }

    [DataContract]
    public class WriteProductParameterResponse : TaskResponse
    {

    }

    [DataContract]
    public class GetProductParametersMetadataTask : DataTask
    {
        [DataMember]
        public ParameterFilter ParameterFilter { get; set; }
        [DataMember]
        public bool RetrieveMetadata { get; set; }
    }

    [DataContract]
    public class GetProductParametersMetadataResponse : TaskResponse
    {
        [DataMember]
        public List<Parameter> Parameters { get; set; }
        [DataMember]
        public ParameterContext ParameterContext { get; set; }
    }

    [DataContract]
    public class GetResultTask : DataTask
    {
        [DataMember]
        public string RequestId { get; set; }
    }

    [DataContract]
    public class GetResultResponse : TaskResponse
    {
        [DataMember]
        public ExecutionState CurrentState { get; set; }
        [DataMember]
        public DataResponse DataResponse { get; set; }
    }

    [DataContract]
    public class SetBroadcastStateTask : DataTask
    {
        [DataMember]
        public BroadcastType BroadcastType { get; set; }
    }

    [DataContract]
    public class SetBroadcastStateResponse : TaskResponse
    {

    }

    [DataContract]
    public class SendFilesToNodeTask : DataTask
    {
        [DataMember]
        public NodeId Node { get; set; }
        [DataMember]
        public IEnumerable<string> Files { get; set; }
        [DataMember]
        public string TargetPath { get; set; }
    }

    [DataContract]
    public class GetVehicleTimeResponse : TaskResponse
    {
        [DataMember]
        public DateTime VehicleTime { get; set; }
        [DataMember]
        public double EngineHours { get; set; }
    }

    [DataContract]
    public class GetPhysicalNodesTask : DataTask
    {

    }

    [DataContract]
    public class GetPhysicalNodesResponse : TaskResponse
    {
        [DataMember]
        public List<PhysicalNode> PhysicalNodes { get; set; }
    }

    [DataContract]
    public class ReadFaultcodesTask : DataTask
    {

    }

    [DataContract]
    public class ReadFaultcodesResponse : TaskResponse
    {
        [DataMember]
        public List<Fault> Faults { get; set; }
    }

    [DataContract]
    public class ReadMileageTask : DataTask
    {
        [DataMember]
        public DistanceUnit TargetUnit { get; set; }
    }

    [DataContract]
    public class ReadMileageResponse : TaskResponse
    {
        [DataMember]
        public double Value { get; set; }
        [DataMember]
        public DistanceUnit Unit { get; set; }
    }

    [DataContract]
    public class GetEmissionLevelTask : DataTask
    {

    }

    [DataContract]
    public class GetEmissionLevelResponse : TaskResponse
    {
        [DataMember]
        public EmissionLevel EmissionLevel { get; set; }
    }

    [DataContract]
    public class GetBatteryLevelTask : DataTask
    {

    }

    [DataContract]
    public class GetBatteryLevelResponse : TaskResponse
    {
        [DataMember]
        public string BatteryLevel { get; set; }
    }

    [DataContract]
    public class GetRemoteSoftwareDownloadStateTask : DataTask
    {

    }

    [DataContract]
    public class GetRemoteSoftwareDownloadStateResponse : TaskResponse
    {
        [DataMember]
        public RemoteSoftwareDownloadState State { get; set; }
    }

    [DataContract]
    public enum DistanceUnit
    {
        [EnumMember] SI,
        [EnumMember] US
    }

    [DataContract]
    public class GetVehicleTimeTask : DataTask
    {
        [DataMember]
        public bool UseCachedData { get; set; }
    }
}
