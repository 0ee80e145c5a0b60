/*
 * Download-side update error that adds an optional, nullable central system fault to the code and
 * message.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal class DownloadError : DatabaseUpdateError
    {
        public CentralSystemFaults? CentralSystemFault { get; set; }
    }
}
