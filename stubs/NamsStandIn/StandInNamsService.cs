// Stand-in for the central NAMS services: the ESW client configuration files (dial-up script) and the APCI+
// data update service (which patches a data source needs, and the report of how applying them went),
// answered from the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Torronix.NAMS.AC.Services.Interface;
using Torronix.NAMS.MessageObjects.ExternalSC.V2;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci;

namespace NamsStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public sealed partial class StandInNamsService : IESWService, IApciService
    {
        public const int Success = 0;
        public const int Failed = 1;
        public const int DatabaseUpToDate = 2;

        private readonly XElement data;

        public StandInNamsService(XElement data)
        {
            this.data = data;
            ReportedResults = new List<UpdatePatchResult>();
        }

        public List<UpdatePatchResult> ReportedResults { get; private set; }

        /// <summary>The dial-up script, when it is newer than the one the client has.</summary>
        public ClientConfigFilesResponse GetClientConfigFiles(ClientConfigFilesRequest request)
        {
            XElement file = data.Element("ClientConfigFile");
            var response = new ClientConfigFilesResponse { Header = request.Header, Body = new ClientConfigFilesResponseType() };
            if (file != null)
            {
                DateTime date = DateTime.Parse((string)file.Attribute("Date"), CultureInfo.InvariantCulture);
                DateTime known = request.Body == null ? DateTime.MinValue : request.Body.LastScriptDate;
                response.Body.LastScriptDate = date;
                response.Body.ScriptFile = date > known ? file.Value : null;
            }
            return response;
        }

        public ApciUpdateResponse GetApciUpdate(GetApciUpdateRequest request)
        {
            return new ApciUpdateResponse { Header = request.Header, Body = Patches(request.Body) };
        }

        public ApciUpdateResponse ForceApciUpdate(ForceApciUpdateRequest request)
        {
            return new ApciUpdateResponse { Header = request.Header, Body = Patches(request.Body) };
        }

        public ReportApciUpdateResultResponse ReportApciUpdateResult(ReportApciUpdateResultRequest request)
        {
            if (request.Body != null && request.Body.Results != null)
            {
                ReportedResults.AddRange(request.Body.Results);
            }
            return new ReportApciUpdateResultResponse
            {
                Header = request.Header,
                Body = new ReportApciUpdateResultResponseType { ResponseResult = new ResponseResultType { ReturnCode = Success, Severity = SeverityType.INFO } }
            };
        }

        /// <summary>The patches that bring the requested data sources forward: those of the database version,
        /// from the data source's revision on, of the same pre-release kind.</summary>
        private ApciUpdateResponseType Patches(ApciUpdateRequestType body)
        {
            if (body == null || body.ApciDataUpdateRequest == null || body.ApciDataUpdateRequest.Count == 0)
            {
                return new ApciUpdateResponseType { ResponseResult = new ResponseResultType { ReturnCode = Failed, Severity = SeverityType.ERROR, Message = "No data update request." } };
            }

            var patches = body.ApciDataUpdateRequest
                .SelectMany(request => data.Elements("ApciPatch").Where(p =>
                    (string)p.Attribute("Database") == request.ApciDatabaseVersion
                    && (ulong)p.Attribute("FromRevision") >= request.UpdateFromRevision
                    && ((bool?)p.Attribute("PreRelease") ?? false) == request.IsPreReleaseVerification))
                .OrderBy(p => (ulong)p.Attribute("FromRevision"))
                .Select(p => new UpdatePatch { UpdatePatchId = (string)p.Attribute("Id"), EncryptedSymmetricKey = Convert.FromBase64String((string)p.Attribute("Key")) })
                .GroupBy(p => p.UpdatePatchId)
                .Select(g => g.First())
                .ToList();

            return patches.Count == 0
                ? new ApciUpdateResponseType { ResponseResult = new ResponseResultType { ReturnCode = DatabaseUpToDate, Severity = SeverityType.INFO } }
                : new ApciUpdateResponseType { ResponseResult = new ResponseResultType { ReturnCode = Success, Severity = SeverityType.INFO }, UpdatePatches = patches };
        }
    }
}
