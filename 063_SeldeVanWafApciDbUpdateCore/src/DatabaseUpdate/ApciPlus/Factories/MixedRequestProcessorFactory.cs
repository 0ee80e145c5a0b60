/*
 * Builds a MixedRequestProcessor from a one-update-per-request processor and an
 * all-updates-in-one-request processor, both sharing the same request sender delegate.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download.Request;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Factories
{
    internal class MixedRequestProcessorFactory : IRequestProcessorFactory
    {
        public IRequestProcessor GetRequestProcessor(Func<byte[], IEnumerable<string>, UpdateResult> requestSender)
        {
            return new MixedRequestProcessor(
                new SingleUpdatePerRequestProcessor(requestSender),
                new AllUpdatesInSingleRequestProcessor(requestSender));
        }
    }
}
