/*
 * Exports the job card of every operation in the given sessions that has a job card id, and
 * returns the paths of the resulting XML files. Operations come from the session info repository.
 * Each job card is requested from the job card service one by one. Service errors are traced and
 * skipped, so the returned list can be shorter than the number of ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torronix.VCADSPro.VCUIService.Contract;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    internal class VcadsJobcardExporter : IVcadsJobcardExporter
    {
        private readonly IServiceFactory serviceFactory;
        private readonly ISessionInfoRepository sessionInfoRepository;

        public VcadsJobcardExporter(ISessionInfoRepository sessionInfoRepository, IServiceFactory serviceFactory)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.serviceFactory = serviceFactory;
        }

        public IList<String> ExportVcadsJobcardsFor(IEnumerable<ProductSession> sessions)
        {
            Tracer.TraceVerboseEntered(sessions);
            var vcadsJobcardFiles = new List<string>();
            // A lazy query: the repository is called for each session only when the loop below
            // enumerates it. Empty ids are skipped, but duplicate ids are exported each time.
            IEnumerable<String> jobcardIds = sessions.SelectMany(x => sessionInfoRepository.GetOperations(x.SessionId))
                .Where(x => !String.IsNullOrEmpty(x.VcadsJobCardId))
                .Select(x => x.VcadsJobCardId);

            IService<IVcadsJobcardService> service = serviceFactory.GetVcadsJobcardService();
            foreach (var jobcardId in jobcardIds)
            {
                // new Guid throws FormatException for an id that is not GUID text, which ends the
                // whole export.
                var request = new ExportJobcardRequest { OperationGuid = new Guid(jobcardId) };
                var response = service.Proxy.ExportJobcard(request);
                // A failed job card is traced and skipped, and the loop continues with the next
                // id.
                if (response.Error != null)
                {
                    Tracer.TraceError("ExportJobCard failed: {0}", response.Error.Description);
                    continue;
                }

                vcadsJobcardFiles.Add(response.JobcardXmlFilePath);
            }
            Tracer.TraceVerboseLeaving(vcadsJobcardFiles);
            return vcadsJobcardFiles;
        }
    }
}
