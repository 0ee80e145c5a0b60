using System;
using System.Net;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    public interface IAdHocWlanSettings : IWlanSettings, ICloneable
    {
        uint Channel { get; set; }

        IPAddress ClientIpNumber { get; set; }

        bool IsConfigurationMatch(IAdHocWlanSettings other);
    }
}
