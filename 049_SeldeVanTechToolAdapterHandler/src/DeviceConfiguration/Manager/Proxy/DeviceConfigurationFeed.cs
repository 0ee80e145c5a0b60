/*
 * Looks up the feed item for a tech tool version, preferring the highest numbered item not above
 * that version and falling back to the item marked "Default". Any exception is traced and gives
 * null.
 */
using System;
using System.Linq;
using System.ServiceModel.Syndication;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Proxy
{
    public class DeviceConfigurationFeed : IDeviceConfigurationFeed
    {
        private IFeedReader FeedReader;

        public DeviceConfigurationFeed(IFeedReader reader)
        {
            FeedReader = reader;
        }

        public SyndicationItem GetCurrentDeviceConfigurationItem(string techToolVersion, string url)
        {
            try
            {
                Tracer.TraceInformation("GetCurrentDeviceConfigurationItem for Tech Tool {0}, using Url {1}", techToolVersion, url);
                SyndicationFeed feed = FeedReader.GetSyndicationFeed(url, 3);
                // Example: items "4.1.0", "4.3.0" and "Default" with requested "4.2.1" keep only
                // "4.1.0", since "4.3.0" is higher and "Default" is excluded before parsing. A
                // value that does not parse as a Version throws and ends in the catch.
                SyndicationItem item = feed.Items.Where(itm => itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")] != "Default" &&
                            System.Version.Parse(itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")]) <=
                            System.Version.Parse(techToolVersion)).OrderByDescending(itm => 
                    System.Version.Parse(itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")])).FirstOrDefault();

                if (item == null)
                {
                    // Used only when no numbered item is at or below the requested version.
                    item = feed.Items.FirstOrDefault(x => (x.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")]) == "Default");
                }

                Tracer.TraceVerbose("GetCurrentDeviceConfigurationItem returned configuration for {0}.", item.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")]);
                return item;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                // Reached when no item matches either way, because the trace line above then
                // cannot read an attribute.
                return null;
            }
        }
    }
}
