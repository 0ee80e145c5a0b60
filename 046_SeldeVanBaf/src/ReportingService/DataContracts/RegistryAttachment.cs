using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// Attachment containing the Windows Registry
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class RegistryAttachment : ReportAttachment
    {
        /// <summary>
        /// Gets or sets the path to the registry key to retrieve
        /// This can be a path to either a registry key or a sub key
        /// If this is not specified, the entire registry tree will be returned
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Path { get; set; }
    }
}
