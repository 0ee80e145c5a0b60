/*
 * A report attachment whose content is a string. The required Content member is added to the
 * members inherited from ReportAttachment.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.ReportingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/ReportingService/DataContracts")]
    public class StringAttachment : ReportAttachment
    {
        [DataMember(IsRequired = true)]
        public string Content { get; set; }
    }
}
