/*
 * Contract for choosing the feed item that matches a tech tool version.
 */
using System.ServiceModel.Syndication;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Proxy
{
    public interface IDeviceConfigurationFeed
    {
        SyndicationItem GetCurrentDeviceConfigurationItem(string techToolVersion, string url);
    }
}
