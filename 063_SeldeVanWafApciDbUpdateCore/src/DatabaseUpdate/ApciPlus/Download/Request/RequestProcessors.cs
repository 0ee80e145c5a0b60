using System;
using System.Collections.Generic;
using System.Linq;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download.Request
{
    /// <summary>
    /// Sends all revision requests to the central system in one request.
    /// </summary>
    internal class AllUpdatesInSingleRequestProcessor : IRequestProcessor
    {
        private readonly Func<byte[], IEnumerable<string>, UpdateResult> requestSender;

        public AllUpdatesInSingleRequestProcessor(Func<byte[], IEnumerable<string>, UpdateResult> requestSender)
        {
            this.requestSender = requestSender;
        }

        public UpdateResult ProcessRequests(byte[] seed, bool isForced, IEnumerable<string> requests)
        {
            return this.requestSender(seed, requests);
        }
    }

    /// <summary>
    /// Sends each revision request to the central system on its own, and combines the results.
    /// </summary>
    internal class SingleUpdatePerRequestProcessor : IRequestProcessor
    {
        private readonly Func<byte[], IEnumerable<string>, UpdateResult> requestSender;

        public SingleUpdatePerRequestProcessor(Func<byte[], IEnumerable<string>, UpdateResult> requestSender)
        {
            this.requestSender = requestSender;
        }

        public UpdateResult ProcessRequests(byte[] seed, bool isForced, IEnumerable<string> requests)
        {
            var results = requests.Select(request => this.requestSender(seed, new[] { request })).ToList();

            if (results.All(result => result == UpdateResult.AlreadyUpToDate))
            {
                return UpdateResult.AlreadyUpToDate;
            }

            if (results.All(result => result == UpdateResult.Error))
            {
                return UpdateResult.Error;
            }

            return results.Any(result => result == UpdateResult.Error || result == UpdateResult.PartialSuccess)
                ? UpdateResult.PartialSuccess
                : UpdateResult.Success;
        }
    }

    /// <summary>
    /// Sends all revision requests in one request; when that fails, sends them one by one.
    /// </summary>
    internal class MixedRequestProcessor : IRequestProcessor
    {
        private readonly IRequestProcessor singleUpdatePerRequestProcessor;
        private readonly IRequestProcessor allUpdatesInSingleRequestProcessor;

        public MixedRequestProcessor(IRequestProcessor singleUpdatePerRequestProcessor, IRequestProcessor allUpdatesInSingleRequestProcessor)
        {
            this.singleUpdatePerRequestProcessor = singleUpdatePerRequestProcessor;
            this.allUpdatesInSingleRequestProcessor = allUpdatesInSingleRequestProcessor;
        }

        public UpdateResult ProcessRequests(byte[] seed, bool isForced, IEnumerable<string> requests)
        {
            var requestList = requests.ToList();
            var result = this.allUpdatesInSingleRequestProcessor.ProcessRequests(seed, isForced, requestList);

            if (result == UpdateResult.Error && requestList.Count > 1)
            {
                result = this.singleUpdatePerRequestProcessor.ProcessRequests(seed, isForced, requestList);
            }

            return result;
        }
    }
}
