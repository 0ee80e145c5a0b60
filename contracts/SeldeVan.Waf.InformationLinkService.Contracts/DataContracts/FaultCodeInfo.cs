/*
 * The diagnostic manual link of a fault code (asked of the MR system by 070 DiagnosticManualLink): the request,
 * the response and its error, and the enumerations they carry.
 */
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.InformationLinkService.DataContracts
{
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetFaultCodeInfoRequest
    {
        [DataMember]
        public ChassisId ChassisId { get; set; }

        [DataMember]
        public string Mid { get; set; }

        [DataMember]
        public IdType Type { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Fmi { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public DisplayType DisplayType { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetFaultCodeInfoResponse
    {
        [DataMember]
        public bool IsSuccess { get; set; }

        [DataMember]
        public ResultFormat Format { get; set; }

        [DataMember]
        public string DiagnosticLink { get; set; }

        [DataMember]
        public Error Error { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class Error
    {
        public Error()
        {
        }

        public Error(string errorCode, string description, string source)
        {
            ErrorCode = errorCode;
            Description = description;
            Source = source;
        }

        public Error(string description, string source)
            : this(null, description, source)
        {
        }

        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Source { get; set; }
    }

    /// <summary>What the MR system shows for the fault code (the request's scope).</summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public enum DisplayType
    {
        [EnumMember]
        DrmManual,

        [EnumMember]
        ServiceInformation,

        [EnumMember]
        LaunchRD
    }

    /// <summary>The kind of identifier the request's Id is.</summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public enum IdType
    {
        [EnumMember]
        SPN
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public enum ResultFormat
    {
        [EnumMember]
        Pdf,

        [EnumMember]
        Xml
    }
}
