// Stand-in for the maker's local reporting service (IReportingService), which sends reports to the central feedback
// server (not to be had here). A report taken in is written to <ReportFolder>/Outbox/<id> (report.xml and copies of
// its file attachments; a file flagged DeleteAfterAttach is then deleted) and is pending; sending, while the
// connectivity stand-in has connectivity, moves it to <ReportFolder>/Sent/<id>. SendReport sends at once,
// EnqueueReport queues, TrySendingQueuedReports sends the queue. KeepLatestOnly drops pending reports of the same type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ReportingService : IReportingService
    {
        private readonly string outbox;
        private readonly string sentFolder;
        private readonly ConnectivityService connectivity;
        private readonly List<ReportStatus> pending = new List<ReportStatus>();
        private readonly List<ReportStatus> sent = new List<ReportStatus>();
        private readonly object locker = new object();

        public ReportingService(string reportFolder, ConnectivityService connectivity)
        {
            outbox = Path.Combine(reportFolder, "Outbox");
            sentFolder = Path.Combine(reportFolder, "Sent");
            this.connectivity = connectivity;
        }

        public SendReportResponse SendReport(SendReportRequest request)
        {
            lock (locker)
            {
                ReportStatus report = TakeIn(request);
                if (report != null)
                {
                    Send(report);
                }
                return Response(request, report);
            }
        }

        public SendReportResponse EnqueueReport(SendReportRequest request)
        {
            lock (locker)
            {
                return Response(request, TakeIn(request));
            }
        }

        public void TrySendingQueuedReports()
        {
            lock (locker)
            {
                foreach (ReportStatus report in pending.ToList())
                {
                    Send(report);
                }
            }
        }

        public ReportStatusResponse GetAllSentItemsStatus()
        {
            lock (locker)
            {
                return new ReportStatusResponse { ReportingStatusItemList = sent.ToList() };
            }
        }

        public ReportStatusResponse GetAllPendingItemsStatus()
        {
            lock (locker)
            {
                return new ReportStatusResponse { ReportingStatusItemList = pending.ToList() };
            }
        }

        /// <summary>Writes the report to the outbox and adds it to the pending ones; null (Failed) when a file to
        /// attach is missing.</summary>
        private ReportStatus TakeIn(SendReportRequest request)
        {
            List<ReportAttachment> attachments = request.Attachments ?? new List<ReportAttachment>();
            List<FileAttachment> files = attachments.OfType<FileAttachment>().ToList();
            if (files.Any(f => !File.Exists(f.Path)))
            {
                return null;
            }

            if (request.Id == Guid.Empty)
            {
                request.Id = Guid.NewGuid();
            }

            if (request.KeepLatestOnly)
            {
                foreach (ReportStatus older in pending.Where(p => p.ReportType == request.ReportType).ToList())
                {
                    pending.Remove(older);
                    Directory.Delete(Path.Combine(outbox, older.ReportId.ToString()), true);
                }
            }

            string folder = Path.Combine(outbox, request.Id.ToString());
            Directory.CreateDirectory(folder);
            using (FileStream stream = File.Create(Path.Combine(folder, "report.xml")))
            {
                new DataContractSerializer(typeof(SendReportRequest)).WriteObject(stream, request);
            }
            foreach (FileAttachment file in files)
            {
                File.Copy(file.Path, Path.Combine(folder, Path.GetFileName(file.Path)), true);
                if (file.DeleteAfterAttach)
                {
                    File.Delete(file.Path);
                }
            }

            var report = new ReportStatus
            {
                ReportId = request.Id,
                ReportType = request.ReportType,
                Result = SendReportResult.Queued,
                CreateDate = DateTime.Now,
                Attachments = attachments.Select(a => a.Name ?? (a is FileAttachment ? Path.GetFileName(((FileAttachment)a).Path) : a.GetType().Name)).ToList()
            };
            pending.Add(report);
            return report;
        }

        private void Send(ReportStatus report)
        {
            if (!connectivity.HasConnectivity)
            {
                return;
            }

            Directory.CreateDirectory(sentFolder);
            Directory.Move(Path.Combine(outbox, report.ReportId.ToString()), Path.Combine(sentFolder, report.ReportId.ToString()));
            pending.Remove(report);
            report.Result = SendReportResult.Sent;
            report.SentDate = DateTime.Now;
            sent.Add(report);
        }

        private static SendReportResponse Response(SendReportRequest request, ReportStatus report)
        {
            return new SendReportResponse { Id = request.Id, Result = report == null ? SendReportResult.Failed : report.Result };
        }
    }
}
