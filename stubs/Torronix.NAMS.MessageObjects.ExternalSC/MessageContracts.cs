// Stand-in for the outside assembly Torronix.NAMS.MessageObjects.ExternalSC: the NAMS service message
// contracts (a Header and a Body each), only the ones the suite sends and receives.
using System.ServiceModel;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;

namespace Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts
{
    public class HeaderType
    {
        public HeaderType() { }

        public HeaderType(string caller, string callerVersion, string transactionId, string moduleVersion, string moduleName)
        {
            Caller = caller;
            CallerVersion = callerVersion;
            TransactionId = transactionId;
            ModuleVersion = moduleVersion;
            ModuleName = moduleName;
        }

        public string Caller { get; set; }
        public string CallerVersion { get; set; }
        public string TransactionId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleVersion { get; set; }
    }

    [MessageContract]
    public class ClientConfigFilesRequest
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ClientConfigFilesRequestType Body { get; set; }
    }

    [MessageContract]
    public class ClientConfigFilesResponse
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ClientConfigFilesResponseType Body { get; set; }
    }

    /// <summary>The reply of the legacy ESW service.</summary>
    public class LegacyESWResponseType
    {
    }
}

namespace Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci
{
    [MessageContract]
    public class ForceApciUpdateRequest
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ForceApciUpdateRequestType Body { get; set; }
    }

    [MessageContract]
    public class GetApciUpdateRequest
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public GetApciUpdateRequestType Body { get; set; }
    }

    [MessageContract]
    public class ApciUpdateResponse
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ApciUpdateResponseType Body { get; set; }
    }

    [MessageContract]
    public class ReportApciUpdateResultRequest
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ReportApciUpdateResultType Body { get; set; }
    }

    [MessageContract]
    public class ReportApciUpdateResultResponse
    {
        [MessageHeader] public HeaderType Header { get; set; }
        [MessageBodyMember] public ReportApciUpdateResultResponseType Body { get; set; }
    }
}
