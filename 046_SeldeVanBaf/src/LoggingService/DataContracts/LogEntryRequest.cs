/*
 * One log entry: message, title, category, event id, priority and Severity. Priority and EventId
 * are plain ints with no range enforced here, and both default to 0.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.LoggingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/LoggingService")]
    public class LogEntryRequest
    {
        [DataMember]
        public string Message;

        [DataMember]
        public int Priority;

        [DataMember]
        public string Category;

        [DataMember]
        public int EventId;

        [DataMember]
        public Severity Severity;

        [DataMember]
        public string Title;
    }
}
