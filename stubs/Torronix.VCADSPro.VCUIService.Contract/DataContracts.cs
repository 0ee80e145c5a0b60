// Stand-in for the outside assembly Torronix.VCADSPro.VCUIService.Contract: the data contracts of the
// VCADS Pro UI service, only the members the suite sets and reads.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torronix.VCADSPro.VCUIService.Contract.DataContract
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Error
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ResponseBase
    {
        [DataMember] public Error Error { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportJobcardRequest
    {
        [DataMember] public Guid OperationGuid { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportJobcardResponse : ResponseBase
    {
        [DataMember] public string JobcardXmlFilePath { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ImportJobcardRequest
    {
        [DataMember] public string JobcardXmlFilePath { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ImportJobcardResponse : ResponseBase
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetVssHistoryRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class VssHistoryItem
    {
        [DataMember] public long VssNumber { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetVssHistoryResponse : ResponseBase
    {
        [DataMember] public List<VssHistoryItem> VssHistory { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetUnprintedEngineLabelsRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class EngineLabel
    {
        [DataMember] public string ChassisId { get; set; }
        [DataMember] public DateTime DownloadedDate { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetUnprintedEngineLabelsResponse : ResponseBase
    {
        [DataMember] public List<EngineLabel> EngineLabels { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class PrintEngineLabelRequest
    {
        [DataMember] public string ChassisId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class PrintEngineLabelResponse : ResponseBase
    {
        [DataMember] public string ImagePath { get; set; }
    }

    internal static class Constants
    {
        public const string Namespace = "http://torronix.com/VCADSPro/VCUIService/DataContract";
    }
}
