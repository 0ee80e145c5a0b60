/*
 * Contract for choosing the feed item that applies to a given tool version.
 */
using System.ServiceModel.Syndication;

namespace SeldeVan.Teltetec.ProductProfileValidater.Proxy
{
    public interface IProductProfileFeed
    {
        SyndicationItem GetCurrentProductProfileItem(string techToolVersion, string url);
    }
}
