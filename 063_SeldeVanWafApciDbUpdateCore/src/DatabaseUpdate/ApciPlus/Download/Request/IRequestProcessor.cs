using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download.Request
{
    /// <summary>
    /// Processor of a list of requests.
    /// </summary>
    public interface IRequestProcessor
    {
        /// <summary>
        /// Sends the specified request list.
        /// </summary>
        /// <param name="seed"></param>
        /// <param name="isForced"></param>
        /// <param name="requests"></param>
        /// <returns></returns>
        UpdateResult ProcessRequests(byte[] seed, bool isForced, IEnumerable<string> requests);
    }
}
