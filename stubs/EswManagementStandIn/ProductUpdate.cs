// Stand-in for the ESW management service's product update contract (in-service software jobs): which job a
// node needs, its files, the stored jobs, and their reports, from the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.Services.Common;

namespace EswManagementStandIn
{
    public sealed partial class StandInEswManagementService : IESWManagementProductUpdate
    {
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

        public CancelFileTransferResponse CancelFileTransfer(CancelFileTransferRequest request)
        {
            return FindIswJob(request.Id) == null
                ? new CancelFileTransferResponse { Error = new Error { ErrorCode = JobNotFoundCode, Description = "No in-service software job '" + request.Id + "'." } }
                : new CancelFileTransferResponse();
        }

        private IswJobEntry FindIswJob(string id)
        {
            return data.Products.SelectMany(p => p.IswJobs).FirstOrDefault(j => j.Job.Id == id);
        }
    }
}
