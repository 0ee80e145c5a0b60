using System.Runtime.Serialization;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts
{
    [DataContract]
    public enum ServiceMonitorStatus
    {
        [EnumMember]
        Starting,
        [EnumMember]
        Online,
        [EnumMember]
        Stopped,
        [EnumMember]
        Error,

        // Other names the callers give the same states (sent under the names above).
        Closed = Stopped,
        UnknownEror = Error
    }
}
