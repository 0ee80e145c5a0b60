// Stand-in for the outside assembly SeldeVan.Waf.ProductHistory.Services: the data contracts of the product
// history (products, sessions, tasks, operations and their steps, read-outs, notes), only the members the
// suite reads and sets.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Product
    {
        [DataMember] public ProductId ProductId { get; set; }
        [DataMember] public string Company { get; set; }
        [DataMember] public string CompanyCode { get; set; }
        [DataMember] public string RegistrationNo { get; set; }
        [DataMember] public string Model { get; set; }
        [DataMember] public string MachineType { get; set; }
        [DataMember] public string Generation { get; set; }
        [DataMember] public string EmissionLevel { get; set; }
        [DataMember] public float? Mileage { get; set; }
        [DataMember] public DistanceUnit? MileageUnit { get; set; }
        [DataMember] public ArchitectureType Architecture { get; set; }
        [DataMember] public bool IsMixedElectricalSystem { get; set; }
        [DataMember] public bool IsEngineLabelPrinted { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum DistanceUnit
    {
        [EnumMember] Km,
        [EnumMember] Mi
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum SessionTypes
    {
        [EnumMember] Automatic,
        [EnumMember] ManualWithChassis,
        [EnumMember] ManualWithModelName
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductSession
    {
        [DataMember] public Guid SessionId { get; set; }
        [DataMember] public string ProductSessionLogId { get; set; }
        [DataMember] public string WorkOrderNo { get; set; }
        [DataMember] public DateTime CreatedDate { get; set; }
        [DataMember] public DateTime? ChangedDate { get; set; }
        [DataMember] public string CommunicationUnit { get; set; }
        [DataMember] public string SessionSource { get; set; }
        [DataMember] public SessionTypes SessionType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RecentWorkOrder
    {
        [DataMember] public string WorkOrderNo { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UserInfo
    {
        [DataMember] public string UserId { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string PartnerId { get; set; }
        [DataMember] public string PartnerName { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ClientInfo
    {
        [DataMember] public string ClientId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class TwoLangText
    {
        [DataMember] public string UserLanguageCode { get; set; }
        [DataMember] public string TextUserLanguage { get; set; }
        [DataMember] public string TextEnglish { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Note
    {
        [DataMember] public string Title { get; set; }
        [DataMember] public string Text { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Symptom
    {
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public TwoLangText SymptomPath { get; set; }
        [DataMember] public string AdditionalSymptomInfo { get; set; }
        [DataMember] public TwoLangText Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum TaskTypes
    {
        [EnumMember] BasicExchangeAndUpdate,
        [EnumMember] BasicExchangeOnly,
        [EnumMember] DtcCleanUp,
        [EnumMember] DtcReadOut,
        [EnumMember] EcuInfoGeneric,
        [EnumMember] EcuInformation,
        [EnumMember] ExchangeAndAccept,
        [EnumMember] FreezeFrames,
        [EnumMember] GeneralNotesR,
        [EnumMember] GeneralNotesW,
        [EnumMember] HardwareHistory,
        [EnumMember] RcdEvent,
        [EnumMember] ReadingDtc,
        [EnumMember] RepairAssist,
        [EnumMember] RepairIn,
        [EnumMember] RepairOut,
        [EnumMember] SgwMm,
        [EnumMember] SoftwareHistory,
        [EnumMember] StoredParameter,
        [EnumMember] StoredParameterInformation,
        [EnumMember] Symptom,
        [EnumMember] VoltageMeasurement
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class TaskData
    {
        [DataMember] public Guid Id { get; set; }
        [DataMember] public Guid SessionId { get; set; }
        [DataMember] public Guid TaskId { get; set; }
        [DataMember] public TaskTypes TaskType { get; set; }
        [DataMember] public DateTime ExecutionDate { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public string WorkOrderNo { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum NotificationType
    {
        [EnumMember] ProductHistoryEmpty,
        [EnumMember] ProductAdded,
        [EnumMember] ServiceBusy,
        [EnumMember] ServiceNotBusy,
        [EnumMember] AddCorruptedTaskAddError,
        [EnumMember] AddCorruptedTaskUpdateError,
        [EnumMember] AddCorruptedTaskAddFreezeFramesError
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdatedChildObject
    {
        [DataMember] public NotificationType NotificationType { get; set; }
        [DataMember] public Guid Id { get; set; }
        [DataMember] public TaskTypes? TaskType { get; set; }
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateNotification
    {
        [DataMember] public UpdatedChildObject UpdatedChildObject { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum OperationTypes
    {
        [EnumMember] LongReflashing
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Operation
    {
        [DataMember] public OperationTypes OperationType { get; set; }
        [DataMember] public string OperationNumber { get; set; }
        [DataMember] public TwoLangText Description { get; set; }
        [DataMember] public string OperationStatus { get; set; }
        [DataMember] public string PartNo { get; set; }
        [DataMember] public string CommercialPartNo { get; set; }
        [DataMember] public DateTime StartTime { get; set; }
        [DataMember] public DateTime? StopTime { get; set; }
        [DataMember] public string ReplayId { get; set; }
        [DataMember] public string ReplayFile { get; set; }
        [DataMember] public string VcadsJobCardId { get; set; }
        [DataMember] public List<OperationStep> OperationSteps { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum OperationStepTypes
    {
        [EnumMember] Routine,
        [EnumMember] Parameterprogramming,
        [EnumMember] SWDL
    }

    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(Routine))]
    [KnownType(typeof(ParameterProgramming))]
    [KnownType(typeof(SoftwareDownload))]
    [KnownType(typeof(FaultTracingResult))]
    [KnownType(typeof(Calibration))]
    [KnownType(typeof(MeasuredValue))]
    [KnownType(typeof(UserInput))]
    [KnownType(typeof(Ovt))]
    [KnownType(typeof(RootcauseLogging))]
    public class OperationStep
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public OperationStepTypes OperationStepType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Routine : OperationStep { }

    [DataContract(Namespace = Constants.Namespace)]
    public class ParameterProgramming : OperationStep
    {
        [DataMember] public string ValueBefore { get; set; }
        [DataMember] public string ValueAfter { get; set; }
        [DataMember] public bool IsPassed { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SoftwareDownload : OperationStep
    {
        [DataMember] public List<Node> NodesBefore { get; set; }
        [DataMember] public List<Node> NodesAfter { get; set; }
        [DataMember] public string SwdlOperation { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FaultTracingResult : OperationStep { }

    [DataContract(Namespace = Constants.Namespace)]
    public class Calibration : OperationStep
    {
        [DataMember] public TwoLangText Title { get; set; }
        [DataMember] public string Current { get; set; }
        [DataMember] public string Min { get; set; }
        [DataMember] public string Max { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class MeasuredValue : OperationStep
    {
        [DataMember] public TwoLangText Title { get; set; }
        [DataMember] public string ProbePointRed { get; set; }
        [DataMember] public string ProbePointBlack { get; set; }
        [DataMember] public string MeasuredValue_ { get; set; }
        [DataMember] public string ExpectedValueMin { get; set; }
        [DataMember] public string ExpectedValueMax { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UserInput : OperationStep
    {
        [DataMember] public TwoLangText Title { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Ovt : OperationStep { }

    [DataContract(Namespace = Constants.Namespace)]
    public class RootcauseLogging : OperationStep
    {
        [DataMember] public TwoLangText TestName { get; set; }
        [DataMember] public int TestId { get; set; }
        [DataMember] public string RootCause { get; set; }
        [DataMember] public string TestPurpose { get; set; }
        [DataMember] public string TestEvaluaution { get; set; }
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public DateTime? StopTime { get; set; }
        [DataMember] public int TestTime { get; set; }
        [DataMember] public string FailureMode { get; set; }
        [DataMember] public string TestResult { get; set; }
        [DataMember] public List<string> UserInput { get; set; }
        [DataMember] public List<string> ReferenceValue { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Node
    {
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public string NodeTemplateId { get; set; }
        [DataMember] public List<HwSwModule> HwSwModules { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class HwSwModule
    {
        [DataMember] public string ModuleType { get; set; }
        [DataMember] public string PartNo { get; set; }
        [DataMember] public string SerialNumber { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DtcReadOut
    {
        [DataMember] public string EngineHours { get; set; }
        [DataMember] public DateTime MachineTime { get; set; }
        [DataMember] public DateTime ReadOutTime { get; set; }
        [DataMember] public List<Dtc> DtcList { get; set; }
        [DataMember] public Obd Obd { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(Tea2Dtc))]
    [KnownType(typeof(Tea2PlusDtc))]
    public class Dtc
    {
        [DataMember] public string DtcIdentifier { get; set; }
        [DataMember] public NodeId NodeId { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public DateTime? FirstOccurrence { get; set; }
        [DataMember] public DateTime? LastOccurrence { get; set; }
        [DataMember] public int? OccurrenceCount { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Tea2Dtc : Dtc
    {
        [DataMember] public int? ObdRemainingDays { get; set; }
        [DataMember] public string DiagnosticObjectType { get; set; }
        [DataMember] public int? FailureComponent { get; set; }
        [DataMember] public int? FailureType { get; set; }
        [DataMember] public string DiagnosticInfo { get; set; }
        [DataMember] public List<FreezeFrameDtc> FreezeFrames { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FreezeFrameDtc
    {
        [DataMember] public string ParameterCode { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public List<FreezeFrameDtcValue> Values { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FreezeFrameDtcValue
    {
        [DataMember] public int? SampleTime { get; set; }
        [DataMember] public double Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Tea2PlusDtc : Dtc
    {
        [DataMember] public string DiagnosticObjectId { get; set; }
        [DataMember] public string DtcDisplayValue { get; set; }
        [DataMember] public int? FailureType { get; set; }
        [DataMember] public List<Snapshot> Snapshots { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Snapshot
    {
        [DataMember] public string RecordNumber { get; set; }
        [DataMember] public List<SnapshotParameterValue> ParameterValues { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SnapshotParameterValue
    {
        [DataMember] public string ParameterCode { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Obd
    {
        [DataMember] public string SupportLevel { get; set; }
        [DataMember] public string DistanceTravelled { get; set; }
        [DataMember] public string EngineRunningTime { get; set; }
        [DataMember] public string DistanceCleared { get; set; }
        [DataMember] public string TimeCleared { get; set; }
        [DataMember] public string WarmUpsCleared { get; set; }
        [DataMember] public List<NodeObd> Nodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class NodeObd
    {
        [DataMember] public List<Monitor> Monitors { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Monitor
    {
        [DataMember] public string Caption { get; set; }
        [DataMember] public string Readiness { get; set; }
        [DataMember] public bool IsContinuous { get; set; }
        [DataMember] public string Status { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DtcCleanUp
    {
        [DataMember] public List<NodeId> AffectedNodes { get; set; }
        [DataMember] public DateTime CleanUpTime { get; set; }
        [DataMember] public string EngineHours { get; set; }
        [DataMember] public DateTime MachineTime { get; set; }
    }

    /// <summary>A parameter value the suite stores (written).</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class StoredParameterItem
    {
        [DataMember] public string DoId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public string Value { get; set; }
    }

    /// <summary>A stored parameter value as read back.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class StoredParameterItemRecord
    {
        [DataMember] public string DoId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public ValueRecord Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(BooleanRecord))]
    [KnownType(typeof(EnumRecord))]
    [KnownType(typeof(NullRecord))]
    [KnownType(typeof(RawXmlRecord))]
    [KnownType(typeof(ScalarRecord))]
    [KnownType(typeof(StringRecord))]
    public class ValueRecord { }

    // The members carry the names of the client's own value records (SeldeVan.Waf.Common.ValueRecord), which
    // 082 maps these onto by name.
    [DataContract(Namespace = Constants.Namespace)]
    public class BooleanRecord : ValueRecord
    {
        [DataMember] public bool Value { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class EnumRecord : ValueRecord
    {
        [DataMember] public long Value { get; set; }
        [DataMember] public string Identifier { get; set; }
        [DataMember] public string Caption { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class NullRecord : ValueRecord { }

    [DataContract(Namespace = Constants.Namespace)]
    public class RawXmlRecord : ValueRecord
    {
        [DataMember] public string RawXml { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ScalarRecord : ValueRecord
    {
        [DataMember] public decimal Value { get; set; }
        [DataMember] public string Unit { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StringRecord : ValueRecord
    {
        [DataMember] public string Value { get; set; }
    }
}
