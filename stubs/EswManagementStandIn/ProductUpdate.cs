// Stand-in for the ESW management service's product update contracts (in-service software jobs): which job a
// node needs, its files, the stored jobs, and their reports, from the data file; and (IESWManagementProductUpdateExtended)
// the transfer of a job's files: read from the data file's folder (the download) and, for a copy to USB, written to the
// target path, each step reported through the caller's callback, each phase ending Completed and the transfer Finish.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.Services.Common;

namespace EswManagementStandIn
{
    public sealed partial class StandInEswManagementService : IESWManagementProductUpdateExtended
    {
        /// <summary>The error a transfer whose files can't be read or written ends with (the clients' download failure).</summary>
        public const int TransferFailedCode = 3026;

        /// <summary>The jobs whose transfer runs; CancelFileTransfer takes a job out, which stops its transfer.</summary>
        private readonly HashSet<string> transfers = new HashSet<string>();

        public TransferFilesResponse TransferFiles(TransferFilesRequest request)
        {
            IswJobEntry job = FindIswJob(request.Id);
            if (job == null)
            {
                return new TransferFilesResponse { Error = IswJobMissing(request.Id) };
            }

            var callback = OperationContext.Current.GetCallbackChannel<IESWManagementProductUpdateCallback>();
            lock (transfers)
            {
                transfers.Add(request.Id);
            }
            ThreadPool.QueueUserWorkItem(state => Transfer(job, request, callback));
            return new TransferFilesResponse();
        }

        private void Transfer(IswJobEntry job, TransferFilesRequest request, IESWManagementProductUpdateCallback callback)
        {
            const int Steps = 4;
            var status = new FileTransferStatusResponse { Id = request.Id, DownloadStatus = FileTransferStatus.InProgress, TransferStatus = FileTransferStatus.NotStarted };
            try
            {
                List<Tuple<string, byte[]>> files = job.Files.Select(f => Tuple.Create(f, File.ReadAllBytes(Path.Combine(data.FileFolder ?? string.Empty, f)))).ToList();
                for (int step = 1; step <= Steps; step++)
                {
                    Thread.Sleep(100);
                    status.DownloadProgress = 100 * step / Steps;
                    status.DownloadStatus = step == Steps ? FileTransferStatus.Completed : FileTransferStatus.InProgress;
                    if (!Report(status, callback))
                    {
                        return;
                    }
                }

                for (int i = 0; request.CopyToUsb && i < files.Count; i++)
                {
                    File.WriteAllBytes(Path.Combine(request.TargetPath, files[i].Item1), files[i].Item2);
                    status.TransferProgress = 100 * (i + 1) / files.Count;
                    status.TransferStatus = i + 1 == files.Count ? FileTransferStatus.Completed : FileTransferStatus.InProgress;
                    if (!Report(status, callback))
                    {
                        return;
                    }
                }

                status.DownloadStatus = FileTransferStatus.Finish;
                status.TransferStatus = request.CopyToUsb ? FileTransferStatus.Finish : FileTransferStatus.NotStarted;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                status.Error = new Error { ErrorCode = TransferFailedCode, Description = ex.Message, Source = "EswManagement" };
                if (status.DownloadStatus == FileTransferStatus.Completed)
                {
                    status.TransferStatus = FileTransferStatus.Failed;
                }
                else
                {
                    status.DownloadStatus = FileTransferStatus.Failed;
                }
            }
            Report(status, callback);
            lock (transfers)
            {
                transfers.Remove(request.Id);
            }
        }

        /// <summary>Sends the status unless the transfer was cancelled; false when it was or the client is gone.</summary>
        private bool Report(FileTransferStatusResponse status, IESWManagementProductUpdateCallback callback)
        {
            lock (transfers)
            {
                if (!transfers.Contains(status.Id))
                {
                    return false;
                }
            }
            try
            {
                callback.FileTransferStatus(status);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Transfer {0}: the client is gone ({1}).", status.Id, ex.Message);
                return false;
            }
        }

        public ProductUpdatesResponse GetProductUpdates(ProductUpdatesRequest request)
        {
            ProductEntry entry = Find(request.Product);
            if (entry == null)
            {
                return new ProductUpdatesResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }

            var node = request.NodeId as Tea2NodeId;
            IswJobEntry job = entry.IswJobs.FirstOrDefault(j => node == null || ((Tea2NodeId)j.Job.NodeId).Mid == node.Mid);
            return job == null
                ? new ProductUpdatesResponse { IsUpdateRequired = false }
                : new ProductUpdatesResponse { Id = job.Job.Id, IsUpdateRequired = job.UpdateRequired, TransferType = job.TransferType };
        }

        public IswFilesResponse GetIswFiles(IswFilesRequest request)
        {
            IswJobEntry job = FindIswJob(request.Id);
            return job == null
                ? new IswFilesResponse { Error = new Error { ErrorCode = JobNotFoundCode, Description = "No in-service software job '" + request.Id + "'." } }
                : new IswFilesResponse { Files = job.Files };
        }

        public StoredProductUpdatesResponse GetStoredProductUpdates(StoredProductUpdatesRequest request)
        {
            IEnumerable<ProductEntry> entries = request.Product == null ? data.Products : new[] { Find(request.Product) }.Where(e => e != null);
            var jobs = entries.SelectMany(e => e.IswJobs).ToList();
            return new StoredProductUpdatesResponse
            {
                CachedJobs = jobs.Where(j => j.Cached).Select(j => j.Job).ToList(),
                JobsToReport = jobs.Where(j => !j.Cached).Select(j => j.Job).ToList()
            };
        }

        /// <summary>A report closes the job: it leaves the stored jobs.</summary>
        public ReportProductUpdateResponse ReportProductUpdates(ReportProductUpdateRequest request)
        {
            ProductEntry entry = data.Products.FirstOrDefault(p => p.IswJobs.Any(j => j.Job.Id == request.IswJobId));
            if (entry == null)
            {
                return new ReportProductUpdateResponse { Error = new Error { ErrorCode = JobNotFoundCode, Description = "No in-service software job '" + request.IswJobId + "'." } };
            }
            entry.IswJobs.RemoveAll(j => j.Job.Id == request.IswJobId);
            ReportedProductUpdates.Add(request);
            return new ReportProductUpdateResponse();
        }

        /// <summary>Stops the job's running transfer (no further status is sent).</summary>
        public CancelFileTransferResponse CancelFileTransfer(CancelFileTransferRequest request)
        {
            lock (transfers)
            {
                transfers.Remove(request.Id ?? string.Empty);
            }
            return FindIswJob(request.Id) == null
                ? new CancelFileTransferResponse { Error = IswJobMissing(request.Id) }
                : new CancelFileTransferResponse();
        }

        private static Error IswJobMissing(string id)
        {
            return new Error { ErrorCode = JobNotFoundCode, Description = "No in-service software job '" + id + "'." };
        }

        private IswJobEntry FindIswJob(string id)
        {
            return data.Products.SelectMany(p => p.IswJobs).FirstOrDefault(j => j.Job.Id == id);
        }
    }
}
