/*
 * Fetches a syndication feed over HTTP, retrying timeouts and connection failures, and picks the
 * item whose TechToolVersion attribute best fits the requested version.
 * GetCurrentProductProfileItem calls GetSyndicationFeed, then filters and sorts the items. It
 * returns null when the fetch yields null, or when nothing matches and no Default item exists.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml;
using System.ServiceModel.Syndication;

namespace SeldeVan.Teltetec.ProductProfileValidater.Proxy
{
    public class ProductProfileFeed : IProductProfileFeed
    {
        public SyndicationItem GetCurrentProductProfileItem(string techToolVersion, string url)
        {
            // Allows three attempts in total.
            SyndicationFeed feed = GetSyndicationFeed(url, 3);
            if (feed == null)
            {
                return null;
            }
            // Keeps items whose version is at or below the requested one and takes the highest.
            // For a request of 2.5.3 with items 2.4.0, 2.5.0 and 2.6.0, it picks 2.5.0. A missing
            // attribute or non-version text throws out of this method.
            var item = feed.Items.Where(itm => itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")] != "Default" &&
                                              System.Version.Parse(itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")]) <= System.Version.Parse(techToolVersion))
                .OrderByDescending(itm => System.Version.Parse(itm.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")])).FirstOrDefault();

            if (item == null)
            {
                // Falls back to the first item marked Default when no versioned item qualifies.
                item = feed.Items.FirstOrDefault(x => x.AttributeExtensions[new System.Xml.XmlQualifiedName("TechToolVersion", "")] == "Default");
                
            }

            return item;
        }

        public SyndicationFeed GetSyndicationFeed(string url, int NoOfAttempts)
        {
            int totalAttempts = NoOfAttempts;
            try
            {
                while (true)
                {
                    try
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                        // Each attempt waits at most 10 seconds.
                        request.Timeout = 10000; //milliseconds
                        request.KeepAlive = false;
                        using (WebResponse response = request.GetResponse())
                        {
                            using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
                            {
                                // Create feed and return it
                                return SyndicationFeed.Load(reader);
                            }
                        }
                    }
                    catch (WebException webEx)
                    {
                        // Only timeouts and connection failures are retried, and any other web
                        // error returns null.
                        if (webEx.Status == WebExceptionStatus.Timeout || webEx.Status == WebExceptionStatus.ConnectFailure)
                        {
                            // Each retry recurses with one fewer attempt, 3 to 2 to 1 to 0. At 0
                            // the rethrow is caught by the outer catch in the same call, which
                            // returns null.
                            totalAttempts--;
                            if (totalAttempts == 0)
                            {
                                throw;
                            }
                            else
                            {
                                return GetSyndicationFeed(url, totalAttempts);
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch
            {
                // Any other failure, such as an unparsable feed, also yields null.
                return null;
            }
        }
    }
}
