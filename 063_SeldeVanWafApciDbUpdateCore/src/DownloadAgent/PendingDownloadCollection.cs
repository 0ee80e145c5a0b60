/*
 * Collection of pending downloads looked up by group download ID; adding two items with the same
 * ID throws an ArgumentException.
 */
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    internal class PendingDownloadCollection : KeyedCollection<string, PendingDownload>
    {
        protected override string GetKeyForItem(PendingDownload item)
        {
            return item.GroupDownloadId;
        }
    }
}
