/*
 * Decides whether a newer major release is pending or overdue for the enabled brands, reading a
 * syndication feed at most once a day. ValidateUpcomingMajorRelease loads the last-check time from
 * an XML file in the data folder and returns early while that check is under a day old. Otherwise
 * it fetches items sorted by build, keeps builds above the running version and reduces them to one
 * status. Only a successful fetch saves a new check time, so a failed fetch is retried on the next
 * call.
 */
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.Syndication;
using System.Xml;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    public class MajorReleaseFeedHandler : IMajorReleaseFeedHandler
    {
        private readonly IFeedReader feedReader;
        private CurrentConfiguration currentConfig;

        private readonly string configFilePath;
        private readonly string dataDirectory;

        public MajorReleaseFeedHandler()
        {
            feedReader = new FeedReader();
            dataDirectory = PathHelper.GetFolderFromEnumString(Settings.Default.DataFolder);
            configFilePath = Path.Combine(dataDirectory, Settings.Default.MajorReleaseConfigFile);
        }

        public MajorVersionUpdateStatus ValidateUpcomingMajorRelease(string techToolVersion, List<string> enabledBrands)
        {
            // A missing or unreadable config counts as never checked: a LastCheck of
            // DateTime.MinValue makes the one-day test below fail, forcing a fetch.
            if (File.Exists(configFilePath))
            {
                try
                {
                    currentConfig = configFilePath.DeserializeXmlFile<CurrentConfiguration>();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    currentConfig = new CurrentConfiguration { LastCheck = DateTime.MinValue };
                }
            }
            else
            {
                currentConfig = new CurrentConfiguration { LastCheck = DateTime.MinValue };
            }

            // Limits fetching to once a day. With LastCheck at 08:00, a call at 20:00 the same day
            // compares 08:00 the next day with now and returns UpToDate without contacting the
            // feed.
            if (currentConfig.LastCheck.AddDays(1) > DateTime.Now)
                return MajorVersionUpdateStatus.UpToDate;

            List<SyndicationItem> majorReleaseItems = GetMajorReleasedItems(Settings.Default.MajorReleaseFeedURL);
            // Null means the fetch or sort failed; UpToDate is returned and LastCheck is not
            // stamped.
            if (majorReleaseItems == null)
                return MajorVersionUpdateStatus.UpToDate;

            MajorVersionUpdateStatus versionStatus = ProcessMajorReleaseFeedItems(techToolVersion, enabledBrands, majorReleaseItems);

            // The folder may not exist when no config file was found; it is created so
            // UpdateConfig can write into it.
            if (!Directory.Exists(dataDirectory))
            {
                Directory.CreateDirectory(dataDirectory);
            }

            UpdateConfig();

            return versionStatus;
        }

        /// <summary>
        /// Returns the strongest status over the newer items. Outdated ends the scan at once,
        /// UpdatePending is kept once seen and never lowered, and UpToDate results change nothing.
        /// </summary>
        public MajorVersionUpdateStatus ProcessMajorReleaseFeedItems(string currentTechToolVersion, List<string> enabledBrands, List<SyndicationItem> releaseItems)
        {
            var status = MajorVersionUpdateStatus.UpToDate;

            //sample version 3.0.21.1
            var version = currentTechToolVersion.Split(new[] { '.' });
            if (version.Count() < 3 || releaseItems == null || releaseItems.Count == 0)
                return status;

            // Get newer releases than current tool version
            IEnumerable<SyndicationItem> newReleases = releaseItems.Where(
                item => Version.Parse(item.AttributeExtensions[new XmlQualifiedName("MajorReleaseBuild")]) 
                > Version.Parse($"{version[0]}.{version[1]}.{version[2]}"));

            foreach (SyndicationItem item in newReleases)
            {
                var itemStatus = ValidateMajorReleaseFeed(enabledBrands, item);
                if (itemStatus == MajorVersionUpdateStatus.Outdated)
                {
                    status = MajorVersionUpdateStatus.Outdated;
                    break;
                }
                else if (itemStatus == MajorVersionUpdateStatus.UpdatePending)
                {
                    status = MajorVersionUpdateStatus.UpdatePending;
                }
            }

            return status;
        }

        /// <summary>
        /// Gives one item's status across brands. A brand uses the first element extension whose
        /// name is a prefix of the brand string, such as extension AB for brand AB1. A brand with
        /// no matching extension is skipped and never uses the default date.
        /// </summary>
        private MajorVersionUpdateStatus ValidateMajorReleaseFeed(List<string> enabledBrands, SyndicationItem item)
        {
            var status = MajorVersionUpdateStatus.UpToDate;
            // A missing or non-numeric warning period parses as 0 days, and a missing default date
            // stays DateTime.MinValue, which below means no date.
            Int32.TryParse(item.AttributeExtensions[new XmlQualifiedName("OutdatedVersionWarningDays")], out int days);
            DateTime.TryParse(item.AttributeExtensions[new XmlQualifiedName("DefaultReleaseDate")], out DateTime defReleaseDate);

            foreach (var brand in enabledBrands)
            {
                DateTime releaseDate = DateTime.MinValue;
                var releaseDateExt = item.ElementExtensions.FirstOrDefault(ee => brand.StartsWith(ee.OuterName));

                if (releaseDateExt != null)
                {
                    try
                    {
                        releaseDate = releaseDateExt.GetObject<DateTime>();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex);
                    }
                    if (releaseDate == DateTime.MinValue)
                        releaseDate = defReleaseDate;

                    if (releaseDate != DateTime.MinValue)
                    {
                        // With 30 warning days, 10 days after the release date gives
                        // UpdatePending, while 31 days gives Outdated and ends the brand loop.
                        // Before the release date the status is unchanged.
                        if (DateTime.Now > releaseDate.AddDays(days))
                        {
                            status = MajorVersionUpdateStatus.Outdated;
                            break;
                        }
                        else if (DateTime.Now > releaseDate)
                        {
                            status = MajorVersionUpdateStatus.UpdatePending;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Any exception is traced and turns the whole result into null. This includes an item
        /// whose build attribute is missing or not a valid version.
        /// </summary>
        private List<SyndicationItem> GetMajorReleasedItems(string url)
        {
            try
            {
                Tracer.TraceInformation($"GetMajorReleasedItems for Tech Tool using Url {url}");
                SyndicationFeed data = feedReader.GetSyndicationFeed(url, 3);
                var sortedData = data.Items.OrderByDescending(itm => Version.Parse(itm.AttributeExtensions[new XmlQualifiedName("MajorReleaseBuild")]));

                return sortedData.ToList();
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return null;
            }
        }

        private void UpdateConfig()
        {
            currentConfig.LastCheck = DateTime.Now;
            currentConfig.SerializeXmlFile(configFilePath);
        }
    }
}
