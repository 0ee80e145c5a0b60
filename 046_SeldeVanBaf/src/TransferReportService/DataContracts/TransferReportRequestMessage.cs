using System.ServiceModel;
using System.Xml.Serialization;

namespace SeldeVan.Baf.TransferReportService.DataContracts
{
    /// <summary>
    /// Defines the contract of request message for the TransferReport operation.
    /// </summary>
    /// SeldeVanNamingConventions.IdentifierPrefix: Ignore
    /// SeldeVanNamingConventions.ClassName: Ignore
    [MessageContract(WrapperName = "TransferReport",
        WrapperNamespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
    public class TransferReportRequestMessage
    {
        private TransferReportRequest transferReportRequest;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferReportRequestMessage" /> class.
        /// </summary>
        public TransferReportRequestMessage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferReportRequestMessage" /> class.
        /// </summary>
        /// <param name="request">The request parameter.</param>
        public TransferReportRequestMessage(TransferReportRequest request)
        {
            transferReportRequest = request;
        }

        /// <summary>
        /// Gets or sets the upload request, contains the API details.
        /// </summary>
        [MessageBodyMember(Name = "TransferReportRequest",
                Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
        public TransferReportRequest UploadRequest
        {
            get
            {
                return transferReportRequest;
            }
            set
            {
                transferReportRequest = value;
            }
        }
    }
}
