/*
 * The status of one report: SendReportResult, type, creation time, optional sent time and broker
 * id, a Guid id and a list of attachment strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/ReportingService/DataContracts")]
    public class ReportStatus
    {
        [DataMember]
        public SendReportResult Result { get; set; }

        [DataMember]
        public string ReportType { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// This member is nullable and not required, so both a missing element and a nil value
        /// leave SentDate null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? SentDate { get; set; }

        [DataMember]
        public Guid ReportId { get; set; }

        [DataMember(IsRequired = false)]
        public string BrokerId { get; set; }

        [DataMember]
        public List<string> Attachments { get; set; }
    }
}
