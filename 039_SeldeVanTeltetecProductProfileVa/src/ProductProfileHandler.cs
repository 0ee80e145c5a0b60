/*
 * Drives one product-profile update. It cuts the tool version to three parts, resolves the archive
 * and config paths from settings, and loads the stored configuration. It then makes sure the
 * target folder exists, asks the feed for the matching item, and downloads and validates that
 * item. On success it records the item's checksum and the time. ValidateProductProfile must run
 * first, because it sets the fields that the private steps read. Any exception is caught and
 * logged as a warning rather than rethrown.
 */
using System;
using System.IO;
using log4net;
using SeldeVan.Teltetec.ProductProfileValidater.Domain;
using SeldeVan.Teltetec.ProductProfileValidater.FileHandler;
using SeldeVan.Teltetec.ProductProfileValidater.Proxy;

namespace SeldeVan.Teltetec.ProductProfileValidater
{
    public class ProductProfileHandler
    {
        private CurrentConfiguration CurrentConfig;
        private string DeviceConfigFilePath;
        private readonly IProductProfileFeed ProductProfileFeed;
        private string ProductProfileFilePath;
        private readonly IProductProfileMetaDataHandler ProductProfileMetaDataHandler;
        private string FeedUrl;
        private readonly IProductProfileFileHandler FileHandler;
        private System.ServiceModel.Syndication.SyndicationItem syndicationItem;

        #region private

        private string TechToolVersion;
        private bool bReplaced;
        private bool verified;
        #endregion

        public bool? InternetAccess = null;
        private ILog Log;

        public ProductProfileHandler(IProductProfileFeed productProfileFeed,
                                       IProductProfileFileHandler fileHandler,
                                       IProductProfileMetaDataHandler productProfileMetaDataHandler, ILog Log)
        {
            this.Log = Log;

            this.ProductProfileFeed = productProfileFeed;
            this.FileHandler = fileHandler;
            this.ProductProfileMetaDataHandler = productProfileMetaDataHandler;
        }

        public void ValidateProductProfile(string directoryPath, string techToolVersion)
        {
            try
            {
                string[] versionString = techToolVersion.Split('.');
                TechToolVersion = string.Format("{0}.{1}.{2}", versionString[0], versionString[1], versionString[2]);

                ProductProfileFilePath = Path.Combine(directoryPath, Properties.Settings.Default.ZipFile);
                DeviceConfigFilePath = Path.Combine(directoryPath, Properties.Settings.Default.ProductProfileConfigInfo);
                FeedUrl = Properties.Settings.Default.FeedURL;

                // The shown metadata handler does not read this file and returns default values.
                CurrentConfig = ProductProfileMetaDataHandler.GetCurrentConfiguration(DeviceConfigFilePath);

                // The folder is created before the download so the archive can be written into it.
                FolderExists(directoryPath);

                if (GetProductProfileFile())
                {
                    Log.Info("INSTALLATION Product Profile downloaded <OK>.");
                }
                else
                {
                    Log.Warn("INSTALLATION Product Profile download could not be validated.");
                }
            }
            catch (Exception ex)
            {
                Log.Warn("Error in ValidateProductProfile: " + ex.Message);
            }
        }

        private void FolderExists(string directoryPath)
        {
            if (!System.IO.Directory.Exists(directoryPath))
            {
                string currentfolder = "";
                // Builds the path one backslash-separated segment at a time, so C:\A\B gives C:\,
                // C:\A\ and C:\A\B\, and each missing level is created.
                foreach (string folder in directoryPath.Split('\\'))
                {
                    if (currentfolder == "")
                    {
                        currentfolder = string.Format("{0}{1}", folder, @"\");
                    }
                    else
                    {
                        currentfolder = string.Format("{0}{1}{2}", currentfolder, folder, @"\");
                    }

                    if (!System.IO.Directory.Exists(currentfolder))
                    {
                        System.IO.Directory.CreateDirectory(currentfolder);
                    }
                }
            }
        }

        private bool GetProductProfileFile()
        {
            // The item is kept in a field because UpdateConfig reads its checksum later.
            syndicationItem = ProductProfileFeed.GetCurrentProductProfileItem(TechToolVersion, FeedUrl);
            return GetProductProfileFile(syndicationItem);
        }

        private bool GetProductProfileFile(System.ServiceModel.Syndication.SyndicationItem itm)
        {
            // A null item comes from an unavailable feed or from no matching entry, and the caller
            // logs a warning for it.
            if (itm == null)
            {
                return false;
            }
            bool result = FileHandler.DownloadFile(itm, ProductProfileFilePath);
            bReplaced = result;
            // The configuration is written only when the extracted files matched the checksum.
            if (result)
            {
                UpdateConfig();
            }
            return result;
        }

        private void UpdateConfig()
        {
            // Records local time.
            CurrentConfig.LastCheck = DateTime.Now;
            CurrentConfig.CheckSum = syndicationItem.AttributeExtensions[new System.Xml.XmlQualifiedName("CheckSum", "")];
            ProductProfileMetaDataHandler.UpdateCurrentConfiguration(CurrentConfig, DeviceConfigFilePath);
        }
    }
}
