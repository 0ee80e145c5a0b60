using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    /// <summary>
    /// Attachment containing the Windows Event Log.
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/ReportingService/DataContracts")]
    public class EventLogAttachment : ReportAttachment
    {
        /// <summary>
        /// Gets or sets the list of event sources to include. If empty, all are included.
        /// </summary>
        [DataMember(IsRequired = false)]
        public List<string> SourceFilter { get; set; }

        /// <summary>
        /// Gets or sets the maximum age of the Event Log entries.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TimeSpan MaximumAgeFilter { get; set; }
    }
}
