using System.Collections.Generic;
using System.ServiceModel;

namespace SeldeVan.Baf.TransferReportService.DataContracts
{
   /// <summary>
   /// The request request message for the TransferReport operation.
   /// </summary>
    public class TransferReportRequest
    {
        /// <summary>
        /// Gets or sets TransactionID
        /// </summary>
        [MessageBodyMember(Name = "TransactionID", Namespace = "http://torronix.example/NAMS/Services/")]
        public string TransactionID { get; set; }

        /// <summary>
        ///  Gets or sets Caller
        /// </summary>
        [MessageBodyMember(Name = "Caller", Namespace = "http://torronix.example/NAMS/Services/")]
        public string Caller { get; set; }

        /// <summary>
        /// Gets or sets CallerVersion
        /// </summary>
        [MessageBodyMember(Name = "CallerVersion", Namespace = "http://torronix.example/NAMS/Services/")]
        public string CallerVersion { get; set; }

        /// <summary>
        /// Gets or sets ModuleName
        /// </summary>
        [MessageBodyMember(Name = "ModuleName", Namespace = "http://torronix.example/NAMS/Services/")]
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets ModuleVersion
        /// </summary>
        [MessageBodyMember(Name = "ModuleVersion", Namespace = "http://torronix.example/NAMS/Services/")]
        public string ModuleVersion { get; set; }

        /// <summary>
        /// Gets or sets ReportType
        /// </summary>
        [MessageBodyMember(Name = "ReportType", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string ReportType { get; set; }

        /// <summary>
        /// Gets or sets Company
        /// </summary>
        [MessageBodyMember(Name = "Company", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets the value CreateDate
        /// </summary>
        [MessageBodyMember(Name = "CreateDate", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string CreateDate { get; set; }

        /// <summary>
        /// Gets or sets TechToolName
        /// </summary>
        [MessageBodyMember(Name = "TechToolName", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string TechToolName { get; set; }

        /// <summary>
        /// Gets or sets ClientID
        /// </summary>
        [MessageBodyMember(Name = "ClientID", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string ClientID { get; set; }

        /// <summary>
        /// Gets or sets Attachments
        /// </summary>
        [MessageBodyMember(Name = "Attachments", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public List<ReportAttachment> Attachments { get; set; }
    }
}
