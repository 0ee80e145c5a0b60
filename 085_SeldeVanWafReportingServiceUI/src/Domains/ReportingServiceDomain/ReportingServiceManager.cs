/*
 * Asks the reporting service to send its queued reports, then polls it once a second for up to 30
 * seconds until nothing is pending. It also builds a support report from a registry key, filtered
 * event log sources and error archives, and enqueues it. Every method gets a fresh service wrapper
 * from the injected factory and closes it in a finally block, so a proxy never outlives one call,
 * even when the service throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ReportingService.Ui.Proxies;
// ReSharper disable once CheckNamespace
namespace SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain
{
    internal sealed class ReportingServiceManager : IReportingServiceManager
    {
        private readonly IServiceFactory serviceFactory;

        #region Constructors

        /// <summary>
        /// The factory is stored as given. Every public method dereferences it, so a null factory
        /// fails at the first call rather than here.
        /// </summary>
        internal ReportingServiceManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        #endregion

        #region IReportingServiceManager

        /// <summary>
        /// Try to send all unsent reports.
        /// </summary>
        /// <returns>Returns true if all reports are sent within 30 seconds, false if some reports are still pending</returns>
        public bool SendAllUnsentReports()
        {
            Tracer.TraceVerboseEntered();

            bool sentAllReports = false;
            var proxy = serviceFactory.GetReportingService();
            try
            {
                // This only triggers sending. The loop below detects completion by polling the
                // pending list, not by waiting on this call.
                proxy.Proxy.TrySendingQueuedReports();

                // Local wall-clock time is used. The condition is checked before each one-second
                // sleep, so a poll that starts just before the deadline can end slightly after it.
                var startTime = DateTime.Now;
                var maxAttemptTime = TimeSpan.FromSeconds(30);

                // Lets give it same time to send, after that lets go on
                while (((DateTime.Now - startTime) < maxAttemptTime))
                {
                    // wait before checking the pending reports
                    Thread.Sleep(1000);

                    var response = proxy.Proxy.GetAllPendingItemsStatus();
                    var pendingReportCount = response.ReportingStatusItemList.Count;

                    // An empty pending list ends the wait early with true. If the window runs out
                    // with items left, the result stays false. Example: 3 pending after the first
                    // second and 0 after the fourth returns true after about four seconds.
                    if (pendingReportCount == 0)
                    {
                        sentAllReports = true;
                        break;
                    }
                }
            }
            finally
            {
                proxy.Close();
            }
            Tracer.TraceVerboseLeaving();

            return sentAllReports;
        }


        /// <summary>
        /// Gets the number of reports that are still pending.
        /// </summary>
        /// <returns>Returns the number of pending reports</returns>
        public int GetPendingReportCount()
        {
            // Takes a single snapshot, with no triggering and no waiting. The finally block closes
            // the proxy even on the return path.
            var proxy = serviceFactory.GetReportingService();
            try
            {
                var response = proxy.Proxy.GetAllPendingItemsStatus();

                var pendingReportCount = response.ReportingStatusItemList.Count;

                return pendingReportCount;
            }
            finally
            {
                proxy.Close();
            }
        }

        /// <summary>
        /// Make a support report from the current environment
        /// </summary>
        public void SendSupportReport()
        {
            Tracer.TraceVerboseEntered();
            var proxy = serviceFactory.GetReportingService();
            try
            {
                // Create Request
                var request = new SendReportRequest()
                {
                    Id = Guid.NewGuid(),
                    ReportType = "SupportReport",
                    // Add Attachments
                    Attachments = new List<ReportAttachment>()
                {
                    new RegistryAttachment()
                    {
                        // The registry attachment is the only one tagged with VCADS_MAIN as its
                        // source service; all the others use R003.
                        Path = @"HKEY_LOCAL_MACHINE\SOFTWARE\TORRONIX",
                        SourceBusinessService = "VCADS_MAIN",
                    },
                    new EventLogAttachment()
                    {
                        SourceBusinessService = "R003", // Event log only comes from R003
                        SourceFilter = new List<string>()
                        {
                            "BAF",
                            "BafServiceHost",
                            ".NET Runtime"
                        }
                    }
                }
                };

                // The $CommonApplicationData token is passed unexpanded to FindFiles. Each
                // matching ERR*.zip becomes its own attachment; when none match, only the registry
                // and event log attachments are sent.
                var error = FileSystemExtensions.FindFiles(@"$CommonApplicationData\Tech Tool\Reports\SupportReport\ERR*.zip");

                foreach (var err in error)
                {
                    // Each archive is flagged DeleteAfterAttach, but this class deletes no file
                    // itself.
                    request.Attachments.Add(new FileAttachment() { Path = err, SourceBusinessService = "R003", DeleteAfterAttach = true });
                }

                // Send Request
                SendReportResponse response = proxy.Proxy.EnqueueReport(request);

                // The result is traced but not otherwise acted on, so the caller sees success
                // unless EnqueueReport throws.
                Tracer.TraceInformation("Report {0} {1}", response.Id, response.Result);
            }
            finally
            {
                proxy.Close();
            }
            Tracer.TraceVerboseLeaving();
        }

        #endregion

    }
}
