/*
 * Sends an exported LAT report through the reporting service as an attachment of an LPD report.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Proxies;

namespace SeldeVan.Waf.LoggedProductData.Domains.Reporting
{
    public class ReportingManager : IReportingManager
    {
        internal const string ReportType = "LPDReport";

        private readonly IServiceFactory serviceFactory;

        public ReportingManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public void SendLPDReports(String filePath)
        {
            Tracer.TraceVerboseEntered();

            var proxyService = serviceFactory.GetReportingService();
            try
            {
                var request = new SendReportRequest
                {
                    Id = Guid.NewGuid(),
                    ReportType = ReportType,
                    Attachments = new List<ReportAttachment>
                    {
                        new FileAttachment { Path = filePath, SourceBusinessService = Properties.Settings.Default.ServiceId, DeleteAfterAttach = false }
                    }
                };

                var response = proxyService.Proxy.EnqueueReport(request);
                Tracer.TraceInformation("LPD report {0} queued: {1}", response.Id, response.Result);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                proxyService.Close();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
