/*
 * Builds a DeviceConfigurationHandler from four parts: a feed reader wrapping FeedReader, a feed
 * downloader using a CheckSumHandler, a metadata handler, and the version returned by
 * GetTechToolVersion. Every call creates fresh instances. AdapterDriverVersionHelper calls it and
 * then validates the configuration folder through the returned handler.
 */
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Proxy;
using SeldeVan.Waf.Utility.VersionProvider;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager
{
    /// <summary>
    /// Factory that instantiates the DeviceConfigurationHandler
    /// </summary>
    public sealed class DeviceConfigurationFactory
    {
        /// <summary>
        /// Configuring and instantiating the devcie configuration handler
        /// </summary>
        public static DeviceConfigurationHandler InitDeviceConfigurationHandler()
        {
            var feedReader = new DeviceConfigurationFeed(new FeedReader());
            var feedDownloader = new FeedDownloader(new CheckSumHandler());
            IDeviceConfigurationMetaDataHandler metaDataHandler = new DeviceConfigurationMetaDataHandler();
            var techToolVersion = VersionProviderFactory.GetVersionProvider().GetTechToolVersion();
            return new DeviceConfigurationHandler(feedReader, feedDownloader, metaDataHandler, techToolVersion);
        }
    }
}
