/*
 * Tracks one group download by its ID, together with its result and a completion flag. It also
 * holds an auto-reset event that starts unsignalled and releases one waiter per Set.
 */
using System.Threading;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    internal class PendingDownload
    {
        public DownloadResult Result { get; set; }
        
        public bool Completed { get; set; }

        public string GroupDownloadId { get; private set; }

        public AutoResetEvent FinishedEvent { get; private set; }

        public PendingDownload(string groupDownloadId)
        {
            GroupDownloadId = groupDownloadId;
            Completed = false;
            FinishedEvent = new AutoResetEvent(false);
        }
    }
}
