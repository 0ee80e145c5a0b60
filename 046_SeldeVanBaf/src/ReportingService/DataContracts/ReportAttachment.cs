using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// An attachment that will be included with a report.
    /// </summary>
    [KnownType(typeof(RegistryAttachment))]
    [KnownType(typeof(StringAttachment))]
    [KnownType(typeof(BinaryAttachment))]
    [KnownType(typeof(FileAttachment))]
    [KnownType(typeof(EventLogAttachment))]
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class ReportAttachment
    {
        /// <summary>
        /// Gets or sets the attachment id.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the attachment name.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the source business service that the attachment originates from.
        /// Required.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SourceBusinessService { get; set; }
    }
}
