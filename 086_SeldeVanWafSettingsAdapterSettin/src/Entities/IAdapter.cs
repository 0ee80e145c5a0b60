using System;
using System.ComponentModel;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    public interface IAdapter : ISubject, INotifyPropertyChanged, ICloneable, IConnectable
    {
        string Name { get; set; }

        ConnectionMode ConnectionMode { get; }

        string VendorName { get; }

        string Description { get; }

        string PortNumber { get; }

        int SelectedDeviceId { get; }

        ISupportInformation SupportInformation { get; }

        int MultiCanChannels { get; }

        bool IsSelected { get; set; }

        ConfigurationSource DataSource { get; }
    }
}
