using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// Attachment containing binary data.
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class BinaryAttachment : ReportAttachment
    {
        /// <summary>
        /// Gets or sets the binary data in hex format.
        /// </summary>
        [DataMember(IsRequired = true)]
        public byte[] Content { get; set; }
    }
}
