using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    public interface IWlanSettings : ISubject, IDataErrorInfo, INotifyPropertyChanged
    {
        IPAddress IpNumber { get; set; }

        IPAddress Netmask { get; set; }

        string Ssid { get; set; }

        bool IsValid { get; }

        IList<ValidationError> Errors { get; }
    }
}
