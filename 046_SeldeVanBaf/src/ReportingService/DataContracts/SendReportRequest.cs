using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// A Send Report request with information for a report and a list of attachments.
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class SendReportRequest
    {
        /// <summary>
        /// Gets or sets the report ID.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the report type
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ReportType { get; set; }

        /// <summary>
        /// Gets or sets the owning company
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Company { get; set; }

        /// <summary>
        /// Gets or sets the module name.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the module version.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ModuleVersion { get; set; }

        /// <summary>
        /// Gets or sets the system name.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the system version.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string SystemVersion { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the list of report attachments.
        /// Required when there is a requirement for attachments with a report.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<ReportAttachment> Attachments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this report keeps only the latest attachment based on the attachment id.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool KeepLatestOnly { get; set; }
    }
}
