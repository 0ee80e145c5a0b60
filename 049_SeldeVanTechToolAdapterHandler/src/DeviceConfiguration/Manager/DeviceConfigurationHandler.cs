/*
 * Keeps a local device configuration XML file in step with an item from a syndication feed, and
 * records the last check time, checksum and version in a separate metadata file.
 * ValidateDeviceConfiguration builds both paths under the given folder, loads the metadata and
 * then takes one of three branches. It downloads when the file is missing, asks the feed when a
 * check is due and downloads only if the checksum changed, or downloads again when the local file
 * fails checksum validation. Each branch that reaches the feed ends in UpdateConfig, which reads
 * the checksum from the shared syndicationItem field, so that field must be set first. Exceptions
 * are traced and not rethrown.
 */
using System;
using System.IO;
using System.ServiceModel.Syndication;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Domain;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Proxy;
using SeldeVan.TechTool.AdapterHandler.Properties;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager
{
    public class DeviceConfigurationHandler
    {
        private readonly IDeviceConfigurationFeed deviceConfigurationFeed;
        private readonly IFeedDownloader fileHandler;
        private readonly string techToolVersion;
        /// <summary>
        /// Loaded at the start of each validation and changed in place by UpdateConfig before it is
        /// written back.
        /// </summary>
        protected CurrentConfiguration CurrentConfig;
        private string deviceConfigInfoFilePath;
        private string deviceConfigurationFilePath;
        private readonly IDeviceConfigurationMetaDataHandler deviceConfigurationMetaDataHandler;
        private string feedUrl;
        /// <summary>
        /// Set by every feed lookup and read later by UpdateConfig, so the lookup must come before
        /// the update.
        /// </summary>
        private SyndicationItem syndicationItem;

        public DeviceConfigurationHandler(IDeviceConfigurationFeed deviceConfigurationFeed, IFeedDownloader fileHandler,
            IDeviceConfigurationMetaDataHandler deviceConfigurationMetaDataHandler, string techToolVersion)
        {
            this.deviceConfigurationFeed = deviceConfigurationFeed;
            this.fileHandler = fileHandler;
            this.deviceConfigurationMetaDataHandler = deviceConfigurationMetaDataHandler;
            // At least three dot-separated parts are needed; "4.2" throws here.
            if (techToolVersion.Split('.').Length < 3)
            {
                throw new ArgumentException("Version must contain at least three parts.", nameof(techToolVersion));
            }

            this.techToolVersion = $"{techToolVersion.Split('.')[0]}.{techToolVersion.Split('.')[1]}.{techToolVersion.Split('.')[2]}";
        }

        public void ValidateDeviceConfiguration(string path)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                deviceConfigurationFilePath = Path.Combine(path, "DevicesConfiguration.xml");
                deviceConfigInfoFilePath = Path.Combine(path, "DevicesConfigInfo.xml");
                feedUrl = Settings.Default.FeedURL;

                CurrentConfig = deviceConfigurationMetaDataHandler.GetCurrentConfiguration(deviceConfigInfoFilePath);

                Tracer.TraceInformation("Checking DeviceConfiguration file.");

                if (!fileHandler.FileExist(deviceConfigurationFilePath)) // No file found
                {
                    Tracer.TraceInformation("DeviceConfiguration file missing, downloading latest...");
                    
                    GetDeviceConfigurationFile();

                    Tracer.TraceInformation("DeviceConfiguration file OK.");
                }
                else if (ShouldUpdateDeviceConfiguration())
                {
                    Tracer.TraceInformation("Checking for new version of DeviceConfiguration, last check {0}", CurrentConfig.LastCheck);
                    syndicationItem = deviceConfigurationFeed.GetCurrentDeviceConfigurationItem(techToolVersion, feedUrl);


                    // Compares the feed item's CheckSum attribute with the checksum saved at the
                    // last update.
                    if ((string)syndicationItem.AttributeExtensions[new System.Xml.XmlQualifiedName("CheckSum", "")] != CurrentConfig.CheckSum) // File must be updated
                    {
                        Tracer.TraceInformation("New version of DeviceConfiguration found, downloading latest...");
                        
                        GetDeviceConfigurationFile(syndicationItem);

                        Tracer.TraceInformation("DeviceConfiguration file OK.");
                    }
                    else
                    {
                        // Checksums match, so nothing is downloaded; this only moves LastCheck
                        // forward so the next 24 hours skip the feed.
                        UpdateConfig();
                    }
                }
                else if (!fileHandler.ValidateFile(deviceConfigurationFilePath, CurrentConfig.CheckSum)) // File must be downloaded again
                {
                    Tracer.TraceInformation("DeviceConfiguration file is tampered with, downloading latest...");
                    
                    GetDeviceConfigurationFile();

                    Tracer.TraceInformation("DeviceConfiguration file OK.");
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        private bool ShouldUpdateDeviceConfiguration()
        {
            // True when the last check is more than 24 hours old in local time, or when the stored
            // version differs from this one. With default metadata (LastCheck at
            // DateTime.MinValue) it is always true.
            return CurrentConfig.LastCheck < DateTime.Now.AddHours(-24) ||
                CurrentConfig.TechToolVersion != techToolVersion;
        }

        private void GetDeviceConfigurationFile()
        {
            syndicationItem = deviceConfigurationFeed.GetCurrentDeviceConfigurationItem(techToolVersion, feedUrl);

            GetDeviceConfigurationFile(syndicationItem);
        }

        private void GetDeviceConfigurationFile(SyndicationItem itm)
        {
            fileHandler.DownloadFile(itm, deviceConfigurationFilePath);

            UpdateConfig();
        }

        private void UpdateConfig()
        {
            CurrentConfig.LastCheck = DateTime.Now;
            // Taken from the field, not a parameter, so it reflects the most recent feed lookup.
            CurrentConfig.CheckSum = syndicationItem.AttributeExtensions[new System.Xml.XmlQualifiedName("CheckSum", "")];
            CurrentConfig.TechToolVersion = this.techToolVersion;

            // Saves the metadata so the next run starts from this check time and checksum.
            deviceConfigurationMetaDataHandler.UpdateCurrentConfiguration(CurrentConfig, deviceConfigInfoFilePath);
        }
    }
}
