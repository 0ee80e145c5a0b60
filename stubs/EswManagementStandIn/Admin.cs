// Stand-in for the ESW management service's administration contract (IESWManagementAdmin): a software order
// (GetSoftwareStatus) is matched against the product's <Software> entries of the data file and becomes a job; its
// download runs in four steps reported through the client's callback and leaves the job among the stored (cached)
// software; Cancel drops an order or a stored job, SendAllReports reports the used software, GetKitInformation
// answers the product's <Kit> entries.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.Services.Common;

namespace EswManagementStandIn
{
    public sealed partial class StandInEswManagementService : IESWManagementAdmin
    {
        public const int JobMissingCode = 2003;
        public const int KitNotAvailableCode = 2014;
        public const int NoCompatibleSoftwareCode = 4016;

        /// <summary>Ordered jobs not downloaded yet, by job id, with the product and the size to download.</summary>
        private readonly Dictionary<string, Tuple<ProductEntry, Job, long>> orders = new Dictionary<string, Tuple<ProductEntry, Job, long>>();
        private int orderCount;

        /// <summary>The used jobs SendAllReports has reported.</summary>
        public List<Job> ReportedJobs { get; } = new List<Job>();

        public SoftwareStatusResponse GetSoftwareStatus(SoftwareStatusRequest request)
        {
            ProductEntry entry = Find(request.Product);
            if (entry == null)
            {
                return new SoftwareStatusResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }

            var nodes = request.RequestedNodes ?? new List<RequestedNode>();
            var mids = nodes.Select(n => NodeKey(n.NodeId)).ToList();
            var parameters = (request.OperationParameters ?? new List<OperationParameter>()).Select(p => p.Value).ToList();
            SoftwareEntry software = entry.Software.FirstOrDefault(s => s.Operation == request.Operation
                && (s.Parameter == null || parameters.Contains(s.Parameter)) && mids.Contains(s.Mid));
            if (software == null)
            {
                return new SoftwareStatusResponse { Error = new Error { ErrorCode = NoCompatibleSoftwareCode, Description = "No software for this order.", Source = "EswManagement" } };
            }

            var job = new Job
            {
                JobId = "J-" + Interlocked.Increment(ref orderCount).ToString("0000"),
                Product = entry.Product,
                Description = software.Description,
                DateOrdered = DateTime.Now,
                Operation = request.Operation,
                OperationIdentifier = software.Parameter,
                StoredNodes = nodes.Select(n => new StoredNode
                {
                    NodeId = n.NodeId,
                    RequestedNode = true,
                    HardwarePartnumber = n.HardwareSpecification == null ? null : n.HardwareSpecification.MainHardware,
                    SubHardwarePartnumbers = (n.HardwareSpecification == null ? null : n.HardwareSpecification.SubHardwarePartnumbers) ?? new List<HardwarePartnumberItem>()
                }).ToList()
            };
            lock (orders)
            {
                orders[job.JobId] = Tuple.Create(entry, job, software.Size);
            }

            return new SoftwareStatusResponse
            {
                JobId = job.JobId,
                Status = "RequiresDownload",
                SoftwareSupported = true,
                Nodes = nodes.Select(n => new NodeStatus
                {
                    NodeId = n.NodeId,
                    CommercialPartStatus = software.Chargeable ? CommercialPartStatus.Chargeable : CommercialPartStatus.NotChargeable,
                    CommercialPartNumber = software.CommercialPartNumber,
                    CommercialPartDescription = software.Description
                }).ToList()
            };
        }

        /// <summary>Starts the download of an ordered job; its progress goes to the caller's callback.</summary>
        public DownloadSoftwareResponse DownloadSoftware(DownloadSoftwareRequest request)
        {
            Tuple<ProductEntry, Job, long> order;
            lock (orders)
            {
                if (!orders.TryGetValue(request.JobId ?? string.Empty, out order))
                {
                    return new DownloadSoftwareResponse { Error = JobMissing(request.JobId) };
                }
            }

            var callback = OperationContext.Current.GetCallbackChannel<IESWManagementExtendedCallback>();
            ThreadPool.QueueUserWorkItem(state => Download(order, callback));
            return new DownloadSoftwareResponse();
        }

        private void Download(Tuple<ProductEntry, Job, long> order, IESWManagementExtendedCallback callback)
        {
            const int Steps = 4;
            Stopwatch watch = Stopwatch.StartNew();
            for (int step = 1; step <= Steps; step++)
            {
                Thread.Sleep(100);
                long done = order.Item3 * step / Steps;
                lock (orders)
                {
                    if (!orders.ContainsKey(order.Item2.JobId))
                    {
                        return; // cancelled
                    }
                    if (step == Steps)
                    {
                        orders.Remove(order.Item2.JobId);
                        order.Item1.CachedJobs.Add(order.Item2);
                    }
                }

                long bandwidth = (long)(done / watch.Elapsed.TotalSeconds);
                try
                {
                    callback.DownloadProgress(new DownloadStatusResponse
                    {
                        PercentCompleted = 100 * step / Steps,
                        DownloadedFileSize = done,
                        TotalFileSize = order.Item3,
                        Bandwidth = bandwidth,
                        EstimatedTimeLeftToCompleteDownload = bandwidth == 0 ? 0 : (order.Item3 - done) / (double)bandwidth
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Download {0}: the client is gone ({1}).", order.Item2.JobId, ex.Message);
                    return;
                }
            }
        }

        /// <summary>Drops an ordered job (stopping its download) or a downloaded, unused one.</summary>
        public CancelResponse Cancel(CancelRequest request)
        {
            lock (orders)
            {
                if (orders.Remove(request.JobId ?? string.Empty))
                {
                    return new CancelResponse();
                }
                ProductEntry entry = data.Products.FirstOrDefault(p => p.CachedJobs.Any(j => j.JobId == request.JobId));
                if (entry == null)
                {
                    return new CancelResponse { Error = JobMissing(request.JobId) };
                }
                entry.CachedJobs.RemoveAll(j => j.JobId == request.JobId);
                return new CancelResponse();
            }
        }

        public void SendAllReports()
        {
            foreach (ProductEntry entry in data.Products)
            {
                ReportedJobs.AddRange(entry.JobsToReport);
                entry.JobsToReport.Clear();
            }
        }

        public KitInfoResponse GetKitInformation(KitInfoRequest request)
        {
            ProductEntry entry = Find(request.Product);
            if (entry == null)
            {
                return new KitInfoResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }
            KitInfoResponse kit = entry.Kits.FirstOrDefault(k => string.Equals(k.KitNumber, request.KitNumber, StringComparison.OrdinalIgnoreCase));
            return kit ?? new KitInfoResponse { Error = new Error { ErrorCode = KitNotAvailableCode, Description = "Kit '" + request.KitNumber + "' is not available for the product.", Source = "EswManagement" } };
        }

        /// <summary>A TEA2 node by its MID, a TEA2+ node by its name (family-type-position).</summary>
        private static string NodeKey(NodeId id)
        {
            var tea2Plus = id as Tea2PlusNodeId;
            return tea2Plus != null && tea2Plus.NodeName != null
                ? string.Join("-", tea2Plus.NodeName.Family, tea2Plus.NodeName.Type, tea2Plus.NodeName.Position)
                : (id as Tea2NodeId)?.Mid;
        }

        private static Error JobMissing(string jobId)
        {
            return new Error { ErrorCode = JobMissingCode, Description = "No job '" + jobId + "'.", Source = "EswManagement" };
        }
    }
}
