using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IUwaAdapterInformation : ISubject, IObserver, INotifyPropertyChanged, ICloneable
    {
        UwaCommunicationType CommunicationType { get; set; }

        uint SerialNumber { get; }

        PhysicalAddress MacAddress { get; }

        uint MemorySpace { get; }

        IAdHocWlanSettings DirectWirelessSettings { get; set; }

        IAccessPointWlanSettings AccessPointSettings { get; set; }

        bool IsValid { get; }

        bool IsConfigurationMatch(IUwaAdapterInformation other);
    }
}
