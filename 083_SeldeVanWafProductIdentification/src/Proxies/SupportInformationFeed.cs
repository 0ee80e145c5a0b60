using System;
using System.Linq;
using System.ServiceModel.Syndication;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.ProductIdentification.Ui.Properties;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    /// <summary>
    /// The support information feed: the central system disturbance notices that second line support publishes.
    /// A notice that is published and not expired is to be shown; an unreachable feed shows nothing.
    /// </summary>
    public class SupportInformationFeed
    {
        private readonly IFeedReader feedReader;

        public SupportInformationFeed() : this(new FeedReader())
        {
        }

        public SupportInformationFeed(IFeedReader feedReader)
        {
            this.feedReader = feedReader;
        }

        /// <summary>Whether a support information notice is current.</summary>
        public bool DisplaySupportInformation()
        {
            try
            {
                SyndicationFeed feed = this.feedReader.GetSyndicationFeed(Settings.Default.SupportInformationFeedURL, 1);
                DateTimeOffset now = DateTimeOffset.Now;
                return feed != null && feed.Items.Any(item =>
                    (item.PublishDate == DateTimeOffset.MinValue || item.PublishDate <= now)
                    && (item.LastUpdatedTime == DateTimeOffset.MinValue || item.LastUpdatedTime >= item.PublishDate));
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning("Support information feed not available: {0}", ex.Message);
                return false;
            }
        }
    }
}
