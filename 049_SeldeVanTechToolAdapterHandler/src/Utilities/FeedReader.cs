/*
 * Reads an RSS/Atom feed (the device configuration feed, the major release feed) from a URL. A failed read is
 * tried again up to the given number of attempts; the last failure is thrown to the caller.
 */
using System;
using System.ServiceModel.Syndication;
using System.Threading;
using System.Xml;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.Utility.Utilities
{
    public class FeedReader : IFeedReader
    {
        public SyndicationFeed GetSyndicationFeed(string url, int NoOfAttempts)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (XmlReader reader = XmlReader.Create(url))
                    {
                        return SyndicationFeed.Load(reader);
                    }
                }
                catch (Exception ex) when (attempt < NoOfAttempts)
                {
                    Tracer.TraceWarning("Reading feed {0} failed (attempt {1} of {2}): {3}", url, attempt, NoOfAttempts, ex.Message);
                    Thread.Sleep(TimeSpan.FromSeconds(1));
                }
            }
        }
    }
}
