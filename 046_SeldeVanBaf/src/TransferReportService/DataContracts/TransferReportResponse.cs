using System.ServiceModel;

namespace SeldeVan.Baf.TransferReportService.DataContracts
{
    /// <summary>
    /// The response message for TransferReport operation.
    /// </summary>
    /// SeldeVanNamingConventions.AbbreviationInIdentifier : Ignore
    [MessageContract(WrapperName = "TransferReportResponse",
        WrapperNamespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2")]
    public class TransferReportResponse
    {
        private bool transferred;
        
        private string brokerId;

        /// <summary>
        /// Gets or sets a value indicating whether the report is transferred.
        /// </summary>
        [MessageBodyMember(Name = "IsSuccessful", 
            Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2",
            Order = 1)]
        public bool Transferred
        {
            get
            {
                return transferred;
            }
            set
            {
                transferred = value;
            }
        }

        /// <summary>
        /// Gets or sets the report ID.
        /// </summary>
        [MessageBodyMember(Name = "BrokerId",
            Namespace = "http://torronix.example/NAMS/Services/Feedback/Transfer/V2",
            Order = 2)]
        public string BrokerId
        {
            get
            {
                return brokerId;
            }
            set
            {
                brokerId = value;
            }
        }
    }
}
