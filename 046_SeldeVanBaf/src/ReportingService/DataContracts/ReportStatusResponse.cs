/*
 * A reply holding a List of ReportStatus items. A null list and an empty list are distinct on the
 * wire.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/ReportingService/DataContracts")]
    public class ReportStatusResponse
    {
        [DataMember]
        public List<ReportStatus> ReportingStatusItemList { get; set; }
    }
}
