/*
 * Holds the identifiers, database type, update requests and per-patch results of one update run,
 * and turns them into two different XML documents. The caller fills the settable properties and
 * adds to the two collections, then calls either save method with an open file stream. Each save
 * method maps the in-memory data onto a serializable type and hands it to the injected XML
 * serializer. ApciDBUpdateReportSaveToStream uses the Report.Schema classes and includes the
 * update requests, while SaveReportApciUpdateResultToStream builds a ReportApciUpdateResultRequest
 * message with a header and only the patch results. Neither method changes the report's state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext;
using SeldeVan.Waf.ApciDbUpdate.Core.Report.Schema;
using SeldeVan.Waf.ApciDbUpdate.Core.Wrappers;
using SeldeVan.Waf.Common.ExtensionMethods;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Update Report.
    /// </summary>
    internal class UpdateReport : IUpdateReport
    {
        #region Fields

        /// <summary>
        /// Shared by both save methods; it writes into whatever stream the caller supplies, and the
        /// caller's using block, not this class, disposes that stream.
        /// </summary>
        private readonly IXmlSerializerWrapper xmlSerializerWrapper;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>
        /// The user ID.
        /// </value>
        public string UserID { get; set; }

        /// <summary>
        /// Gets or sets the client ID.
        /// </summary>
        /// <value>
        /// The client ID.
        /// </value>
        public string ClientID { get; set; }

        /// <summary>
        /// Gets or sets the partner ID.
        /// </summary>
        /// <value>
        /// The partner ID.
        /// </value>
        public string PartnerID { get; set; }

        /// <summary>
        /// Gets or sets UpdateReportDatabaseType.
        /// </summary>
        /// <value>
        /// Database type.
        /// </value>
        public DatabaseTypeReport DatabaseType { get; set; }
        
        /// <summary>
        /// Gets UpdatePatches.
        /// </summary>
        /// <value>
        /// Collection of UpdatePatchReport.
        /// </value>
        public ICollection<UpdatePatchReport> UpdatePatches { get; private set; }

        /// <summary>
        /// Gets UpdateReportUpdateRequests.
        /// </summary>
        /// <value>
        /// Collection of UpdateReportUpdateRequests.
        /// </value>
        public ICollection<UpdateRequest> UpdateRequests { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xmlSerializerWrapper">ISerializer.</param>
        public UpdateReport(IXmlSerializerWrapper xmlSerializerWrapper)
        {
            // Both collections start empty and have private setters, so callers add to them
            // instead of replacing them; an empty collection maps to an empty array, whereas a
            // null one would make the Select calls below throw.
            this.UpdatePatches = new List<UpdatePatchReport>();
            this.UpdateRequests = new List<UpdateRequest>();
            this.xmlSerializerWrapper = xmlSerializerWrapper;
        }

        #endregion

        #region Public method

        /// <summary>
        /// Save ApciDbUpdateReport file.
        /// </summary>
        /// <param name="stream">Stream.</param>
        public void ApciDBUpdateReportSaveToStream(IFileStreamWrapper stream)
        {
            // The entered trace comes before any mapping, so a failure during mapping, such as a
            // request whose Configuration is null and makes Select throw, still leaves the entry
            // visible in the trace.
            Tracer.TraceVerboseEntered();

            // The three identifiers are copied unchanged, and DatabaseType is converted to the
            // schema enum by the ConvertEnumvalue extension. Each UpdateRequest becomes an
            // ApciDataUpdateRequest, and each of its configuration entries becomes a CriteriaType
            // named by the entry key, with the values copied into an array. Each UpdatePatchReport
            // becomes an UpdatePatchType whose status code is the numeric ResultCode as text, for
            // example a code with value 3 gives "3". Both arrays keep collection order.
            var report = new ApciDBUpdateReportType
                             {
                                 ClientID = this.ClientID,
                                 PartnerID = this.PartnerID,
                                 UserID = this.UserID,

                                 RequestXMLs = new RequestXMLsType
                                                   {
                                                       DatabaseType = this.DatabaseType.ConvertEnumvalue<RequestXMLsTypeDatabaseType>
                                                          (),

                                                       ApciDataUpdateRequest =
                                                          this.UpdateRequests.Select(
                                                              request => new ApciDataUpdateRequest
                                                                             {
                                                                                 APCISeed = request.APCISeed,
                                                                                 IsPreReleaseVerification = request.IsPreReleaseVerification,
                                                                                 UpdateFromRevision = request.UpdateFromRevision,
                                                                                 ApciDatabaseVersion = request.ApciDatabaseVersion,
                                                                                 ApciDataUpdateVersion = request.ApciDataUpdateVersion,
                                                                                 Configuration = new ConfigurationType
                                                                                                     {
                                                                                                         Criteria =
                                                                                                             request
                                                                                                             .Configuration.Select
                                                                                                             (
                                                                                                                 criteria =>
                                                                                                                 new CriteriaType()
                                                                                                                     {
                                                                                                                         name =
                                                                                                                             criteria
                                                                                                                             .Key,
                                                                                                                         Value
                                                                                                                         =
                                                                                                                         criteria
                                                                                                                         .Value
                                                                                                                         .ToArray
                                                                                                                         ()
                                                                                                                     }).
                                                                                                             ToArray()
                                                                                                     }
                                                                             }).ToArray()
                                                   },

                                 UpdatePatches = this.UpdatePatches.Select(
                                     patch =>
                                     new UpdatePatchType
                                         {
                                             UpdatePatchID = patch.UpdatePatchId,
                                             UpdateStatus = new UpdateStatusType
                                                                {
                                                                    UpdateStatusCode = ((int)patch.ResultCode).ToString("d"),
                                                                    UpdateStatusMessage = patch.ResultMessage
                                                                }
                                         }).ToArray()
                             };

            // Serialize the report
            this.xmlSerializerWrapper.Serialize(stream.GetFileStream(), report);

            // Reached only when serialization returns normally; an exception from Serialize
            // propagates without this leaving trace.
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Save ReportApciUpdateResult file.
        /// </summary>
        /// <param name="stream">Stream.</param>
        public void SaveReportApciUpdateResultToStream(IFileStreamWrapper stream)
        {
            Tracer.TraceVerboseEntered();

            // The header gets the host application name and version, a new GUID string on every
            // call, the executing assembly's version and a fixed service name. The body carries
            // the requester identifiers and one UpdatePatchResult per entry in UpdatePatches,
            // where ReturnCode is the integer value of ResultCode and Message is the result text.
            // Every result gets one AdditionalInfoType whose name and value are both "none".
            // UpdateRequests and DatabaseType do not appear in this message.
            Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci.ReportApciUpdateResultRequest request =
                new Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci.ReportApciUpdateResultRequest
                    {
                        Header = new Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.HeaderType(
                            SeldeVan.Waf.Common.Utility.HostApplication,
                            SeldeVan.Waf.Common.Utility.HostApplicationVersion,
                            System.Guid.NewGuid().ToString(),
                            Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                            "ApciDbUpdateService"),
                        Body = new Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci.ReportApciUpdateResultType
                            {
                                Requester = new Torronix.NAMS.MessageObjects.ExternalSC.V2.RequesterType
                                    {
                                        ClientId = this.ClientID,
                                        PartnerId = this.PartnerID,
                                        UserId = this.UserID
                                    },
                                Results = UpdatePatches.Select(patch =>
                                    new Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci.UpdatePatchResult
                                        {
                                            UpdatePatchId = patch.UpdatePatchId,
                                            Result = new Torronix.NAMS.MessageObjects.ExternalSC.V2.ResponseResultType
                                                {
                                                    ReturnCode = (int)patch.ResultCode,
                                                    Message = patch.ResultMessage,
                                                    AdditionalInfos = new System.Collections.Generic.List<Torronix.NAMS.MessageObjects.ExternalSC.V2.AdditionalInfoType> { new Torronix.NAMS.MessageObjects.ExternalSC.V2.AdditionalInfoType { Name = "none", Value = "none" } }
                                                }
                                        }
                                ).ToList()
                            }
                    };

            // Because a new GUID goes into the header on each call, saving the same report twice
            // gives two outputs that differ in that header value.
            this.xmlSerializerWrapper.Serialize(stream.GetFileStream(), request);

            Tracer.TraceVerboseLeaving();
        }
        #endregion
    }
}
