/*
 * A reply to sending a report with a required Guid id and a required SendReportResult.
 * Deserialization fails if either element is missing.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/ReportingService/DataContracts")]
    public class SendReportResponse
    {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public SendReportResult Result { get; set; }
    }
}
