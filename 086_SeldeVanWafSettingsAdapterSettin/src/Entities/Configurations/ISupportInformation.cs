using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    public interface ISupportInformation : INotifyPropertyChanged, ICloneable
    {
        string DriverName { get; }

        Version DriverVersion { get; }

        Version HardwareVersion { get; }

        Version SoftwareVersion { get; set; }

        IEnumerable<AdapterProtocol> SupportedProtocols { get; }
    }
}
