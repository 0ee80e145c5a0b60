/*
 * Maps a download error to an orchestration update error by copying the code, message and central
 * system fault. A null input returns null instead of throwing.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.Converters
{
    internal static class UpdateErrorConverter
    {
        public static UpdateError ConvertFromDownloadError(DownloadError downloadError)
        {
            if (downloadError == null)
            {
                return null;
            }

            return new UpdateError(
                downloadError.Code,
                downloadError.Message,
                downloadError.CentralSystemFault);
        }
    }
}
