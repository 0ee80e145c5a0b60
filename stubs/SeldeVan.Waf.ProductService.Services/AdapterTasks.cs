// Stand-in for the product service's adapter tasks (list, select, UWA WLAN settings, signal strength, firmware
// upgrade, adapter faults) in namespace SeldeVan.Waf.ProductService.Services.SystemTasks, as 086's AdapterManager sends them.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ProductService.Services.SystemTasks
{
    [DataContract]
    public class GetAdaptersTask : SystemTask
    {
    }

    [DataContract]
    public class GetAdaptersResponse : TaskResponse
    {
        [DataMember]
        public List<Rp1210Support> Adapters { get; set; }
    }

    [DataContract]
    public class SelectAdapterTask : SystemTask
    {
        [DataMember]
        public string DriverName { get; set; }
        [DataMember]
        public short DeviceId { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
    }

    [DataContract]
    public class SetUwaWlanSettingTask : SystemTask
    {
        [DataMember]
        public UwaWlanSetting Setting { get; set; }
        [DataMember]
        public MasterAdapterSelection Target { get; set; }
    }

    [DataContract]
    public class DeleteUwaWlanSettingTask : SystemTask
    {
        [DataMember]
        public string SerialNumber { get; set; }
    }

    [DataContract]
    public class GetAdapterSignalStrengthTask : SystemTask
    {
        [DataMember]
        public string SerialNumber { get; set; }
    }

    [DataContract]
    public class GetAdapterSignalStrengthResponse : TaskResponse
    {
        [DataMember]
        public double SignalStrength { get; set; }
    }

    [DataContract]
    public class UpgradeAdapterFirmwareTask : SystemTask
    {
    }

    [DataContract]
    public class GetAdapterFirmwareUpgradeStatusTask : SystemTask
    {
    }

    [DataContract]
    public class GetAdapterFaultsTask : SystemTask
    {
        [DataMember]
        public string SerialNumber { get; set; }
    }

    [DataContract]
    public class GetAdapterFaultsResponse : TaskResponse
    {
        [DataMember]
        public List<AdapterFault> Faults { get; set; }
    }

    [DataContract]
    public class EraseAdapterFaultsTask : SystemTask
    {
        [DataMember]
        public string SerialNumber { get; set; }
    }
}
