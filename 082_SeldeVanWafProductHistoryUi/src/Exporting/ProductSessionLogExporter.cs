/*
 * Asks the product history writer service to export the logs of the given sessions. It collects
 * the resulting file names for later archiving. Each distinct session gets its own service
 * request. Any service error becomes an exception that stops the remaining exports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    internal class ProductSessionLogExporter : IProductSessionLogExporter
    {
        private readonly IServiceFactory serviceFactory;

        public ProductSessionLogExporter(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public IList<String> ExportProductSessionLogsFor(IEnumerable<ProductSession> sessions)
        {
            Tracer.TraceVerboseEntered(sessions);
            // Duplicate session ids are exported once. ToList forces every request to run here, so
            // a failure surfaces in this method and not in the caller.
            var toFiles = sessions.Select(session => session.SessionId)
                .Distinct()
                .SelectMany(ExportProductSessionLogFor)
                .Select(x => x.FileName)
                .ToList();
            Tracer.TraceVerboseLeaving(toFiles);
            return toFiles;
        }

        private IList<ExportStatus> ExportProductSessionLogFor(Guid sessionId)
        {
            var request = new ExportSessionRequest
            {
                SessionIds = new List<Guid> { sessionId }
            };
            var service = serviceFactory.GetProductHistoryWriterService();
            var result = service.Proxy.ExportSession(request);
            // A service error is turned into an exception carrying its description, so no partial
            // list is returned.
            if (result.Error != null)
            {
                throw new Exception(result.Error.Description);
            }
            return result.ExportResult;
        }
    }
}
