using System.ServiceModel;

namespace SeldeVan.Baf.TransferReportService.DataContracts
{
    /// <summary>
    /// The report attachment.
    /// </summary>
    public class ReportAttachment
    {
        /// <summary>
        /// Gets or sets the report attachment name.
        /// </summary>
        [MessageBodyMember(Name = "Name", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string Name { get; set; }

        /// <summary>
        ///  Gets or sets the report attachment source busines service.
        /// </summary>
        [MessageBodyMember(Name = "SourceBusinessService", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string SourceBusinessService { get; set; }

        /// <summary>
        /// Gets or sets the report attachment content.
        /// </summary>
        [MessageBodyMember(Name = "Content", Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public string Content { get; set; }
    }
}
