using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// Attachment containing a reference to a file that will be send with the report.
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class FileAttachment : ReportAttachment
    {
        /// <summary>
        /// Gets or sets the path to the file.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets a value determining whether the file should be deleted after it has been attached to the report.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool DeleteAfterAttach { get; set; }
    }
}
