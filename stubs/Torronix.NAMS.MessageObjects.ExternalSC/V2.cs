// Stand-in for the outside assembly Torronix.NAMS.MessageObjects.ExternalSC: the NAMS V2 message objects
// (headers, requester, results, client configuration files, APCI update requests and results), only the
// members the suite sets and reads. Plain XML-serializable classes.
using System;
using System.Collections.Generic;

namespace Torronix.NAMS.MessageObjects.ExternalSC.V2
{
    /// <summary>The header of a message on the NAMS queue (the same fields as the service header).</summary>
    public class MessageHeaderType
    {
        public string Caller { get; set; }
        public string CallerVersion { get; set; }
        public string TransactionId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleVersion { get; set; }
    }

    public class RequesterType
    {
        public string ClientId { get; set; }
        public string PartnerId { get; set; }
        public string UserId { get; set; }
    }

    public enum SeverityType
    {
        INFO = 0,
        WARNING,
        ERROR,
        FATAL
    }

    public class AdditionalInfoType
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ResponseResultType
    {
        public int ReturnCode { get; set; }
        public string Message { get; set; }
        public SeverityType Severity { get; set; }
        public List<AdditionalInfoType> AdditionalInfos { get; set; }
    }

    public class ClientConfigFilesRequestType
    {
        public DateTime LastScriptDate { get; set; }
        public RequesterType Requester { get; set; }
    }

    public class ClientConfigFilesResponseType
    {
        public DateTime LastScriptDate { get; set; }
        public string ScriptFile { get; set; }
    }
}

namespace Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci
{
    public class CriteriaType
    {
        public string name { get; set; }
        public List<string> Value { get; set; }
    }

    public class ConfigurationType
    {
        public List<CriteriaType> Criteria { get; set; }
    }

    public class ApciDataUpdateRequest
    {
        public byte[] APCISeed { get; set; }
        public bool IsPreReleaseVerification { get; set; }
        public ulong UpdateFromRevision { get; set; }
        public string ApciDatabaseVersion { get; set; }
        public string ApciDataUpdateVersion { get; set; }
        public ConfigurationType Configuration { get; set; }
    }

    public class ApciUpdateRequestType
    {
        public RequesterType Requester { get; set; }
        public string schemaVersion { get; set; }
        public List<ApciDataUpdateRequest> ApciDataUpdateRequest { get; set; }
    }

    public class ForceApciUpdateRequestType : ApciUpdateRequestType { }

    public class GetApciUpdateRequestType : ApciUpdateRequestType { }

    public class UpdatePatch
    {
        public string UpdatePatchId { get; set; }
        public byte[] EncryptedSymmetricKey { get; set; }
    }

    public class ApciUpdateResponseType
    {
        public ResponseResultType ResponseResult { get; set; }
        public List<UpdatePatch> UpdatePatches { get; set; }
    }

    public class UpdatePatchResult
    {
        public string UpdatePatchId { get; set; }
        public ResponseResultType Result { get; set; }
    }

    public class ReportApciUpdateResultType
    {
        public RequesterType Requester { get; set; }
        public List<UpdatePatchResult> Results { get; set; }
    }

    public class ReportApciUpdateResultResponseType
    {
        public ResponseResultType ResponseResult { get; set; }
    }
}
