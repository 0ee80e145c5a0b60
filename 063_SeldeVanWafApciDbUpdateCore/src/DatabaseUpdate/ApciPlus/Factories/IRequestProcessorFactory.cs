using System.Collections.Generic;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download.Request;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Factories
{
    /// <summary>
    /// Request Processor Factory
    /// </summary>
    public interface IRequestProcessorFactory
    {
        /// <summary>
        /// Gets the request processor.
        /// </summary>
        /// <param name="requestSender"></param>
        /// <returns></returns>
        IRequestProcessor GetRequestProcessor(System.Func<byte[], IEnumerable<string>, UpdateResult> requestSender);
    }
}
