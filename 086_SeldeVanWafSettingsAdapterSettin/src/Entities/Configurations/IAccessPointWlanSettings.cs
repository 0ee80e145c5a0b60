using System;
using System.Net;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    public interface IAccessPointWlanSettings : IWlanSettings, IObserver, ICloneable
    {
        IPAddress Gateway { get; set; }

        AccessPointSecurityMode SecurityMode { get; set; }

        string WepKey { get; set; }

        string PreSharedKey { get; set; }

        string Username { get; set; }

        string Password { get; set; }

        ICertificate Certificate { get; set; }

        bool IsConfigurationMatch(IAccessPointWlanSettings other);

        bool IsValidWepKey(string key);

        bool IsValidWpaKey(string key);
    }
}
