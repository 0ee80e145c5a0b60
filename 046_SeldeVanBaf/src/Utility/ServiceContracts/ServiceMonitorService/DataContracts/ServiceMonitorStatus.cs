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
        Error
    }
}
