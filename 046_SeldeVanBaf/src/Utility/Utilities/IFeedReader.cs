/*
 * Gets a syndication feed from a URL, given an attempt count.
 */
using System.ServiceModel.Syndication;

namespace SeldeVan.Baf.Utility.Utilities
{
    public interface IFeedReader
    {
        SyndicationFeed GetSyndicationFeed(string url, int NoOfAttempts);
    }
}
