// Stand-in for the ESW management service: answers IESWManagement, IESWManagementExtended (and, in
// ProductUpdate.cs, IESWManagementProductUpdate; in Admin.cs, IESWManagementAdmin) from the data
// file and keeps what it is told (reported parameters, recalled jobs, locked nodes) for the time it runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Waf.EswManagement.Services;

namespace EswManagementStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public sealed partial class StandInEswManagementService : IESWManagement, IESWManagementExtended
    {
        /// <summary>The error the clients read as "the product is not known to ESW".</summary>
        public const int ProductNotFoundCode = 4009;
        public const int JobNotFoundCode = 4010;

        private readonly EswData data;

        public StandInEswManagementService(EswData data)
        {
            this.data = data;
            ReportedParameters = new List<ReportParametersRequest>();
            LockedNodes = new List<SoftwareLockNodeInformation>();
            ReportedProductUpdates = new List<ReportProductUpdateRequest>();
        }

        public List<ReportProductUpdateRequest> ReportedProductUpdates { get; private set; }

        public List<ReportParametersRequest> ReportedParameters { get; private set; }
        public List<SoftwareLockNodeInformation> LockedNodes { get; private set; }

        public CommercialPartNumberResponse GetCommercialPartNumber(CommercialPartNumberRequest request)
        {
            var items = (request.ParameterCodes ?? new List<CommercialPartRequestItem>()).Select(item =>
            {
                var entry = data.Chargeability.FirstOrDefault(c =>
                    string.Equals(c.CompanyCode, request.CompanyCode, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(c.ParameterCode, item.ParameterCode, StringComparison.OrdinalIgnoreCase));
                return new CommercialPartResponseItem
                {
                    ParameterCode = item.ParameterCode,
                    CommercialPartNumber = entry == null ? null : entry.CommercialPartNumber,
                    CommercialPartStatus = entry != null && entry.Chargeable ? CommercialPartStatus.Chargeable : CommercialPartStatus.NotChargeable
                };
            }).ToList();
            return new CommercialPartNumberResponse { CommercialPartNumbers = items };
        }

        public ReportParametersResponse ReportParameterChanges(ReportParametersRequest request)
        {
            ReportedParameters.Add(request);
            return new ReportParametersResponse();
        }

        public GetProductIdentificationResponse GetProductIdentification(GetProductIdentificationRequest request)
        {
            var products = data.Products
                .Where(p => string.Equals(Normalize(p.RegistrationNumber), Normalize(request.RegistrationNumber), StringComparison.OrdinalIgnoreCase))
                .Select(p => new ProductWithRegistrationData { ChassisId = p.Product.ChassisId, VIN = p.Product.VIN, CountryOfOperation = p.CountryOfOperation, ModelId = p.ModelId })
                .ToList();
            return products.Count == 0
                ? new GetProductIdentificationResponse { Error = NotFound("No product has registration number '{0}'.", request.RegistrationNumber) }
                : new GetProductIdentificationResponse { Products = products };
        }

        public UpdatesResponse GetUpdates(UpdatesRequest request)
        {
            ProductEntry entry = Find(request.Product);
            if (entry == null)
            {
                return new UpdatesResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }

            var updates = new List<Update>();
            if (request.UpdateOptions.HasFlag(UpdateOptions.Campaigns) || request.UpdateOptions.HasFlag(UpdateOptions.NewOnly))
            {
                updates.AddRange(entry.Campaigns);
            }
            return new UpdatesResponse { Updates = updates };
        }

        public IsRMIProductResponse IsRMIProduct(IsRMIProductRequest request)
        {
            ProductEntry entry = Find(request.Product);
            return entry == null
                ? new IsRMIProductResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) }
                : new IsRMIProductResponse { IsRMIProduct = entry.Rmi };
        }

        public StoredSoftwareResponse GetStoredSoftware(StoredSoftwareRequest request)
        {
            IEnumerable<ProductEntry> entries = request.Product == null ? data.Products : new[] { Find(request.Product) }.Where(e => e != null);
            var list = entries.ToList();
            if (request.Product != null && list.Count == 0)
            {
                return new StoredSoftwareResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }
            return new StoredSoftwareResponse
            {
                CachedJobs = list.SelectMany(e => e.CachedJobs).ToList(),
                JobsToReport = list.SelectMany(e => e.JobsToReport).ToList()
            };
        }

        public RecallRemoteSoftwareDownloadResponse RecallRemoteSoftwareDownload(RecallRemoteSoftwareDownloadRequest request)
        {
            ProductEntry entry = Find(request.Product);
            Job job = entry == null ? null : entry.CachedJobs.FirstOrDefault(j => j.JobId == request.JobId);
            if (job == null)
            {
                return new RecallRemoteSoftwareDownloadResponse { Error = new Error { ErrorCode = JobNotFoundCode, Description = "No downloaded job '" + request.JobId + "' for the product." } };
            }
            entry.CachedJobs.Remove(job);
            return new RecallRemoteSoftwareDownloadResponse();
        }

        public UpdateLockedNodesInformationResponse UpdateLockedNodesInformation(UpdateLockedNodesInformationRequest request)
        {
            if (Find(request.Product) == null)
            {
                return new UpdateLockedNodesInformationResponse { Error = NotFound("Product '{0}' is not known.", Describe(request.Product)) };
            }
            LockedNodes.AddRange(request.LockedNodeInformationList ?? new List<SoftwareLockNodeInformation>());
            return new UpdateLockedNodesInformationResponse();
        }

        private ProductEntry Find(Product product)
        {
            if (product == null)
            {
                return null;
            }
            return data.Products.FirstOrDefault(p =>
                (product.ChassisId != null && !string.IsNullOrEmpty(product.ChassisId.ChassisNumber)
                    && string.Equals(p.Product.ChassisId.ChassisSeries, product.ChassisId.ChassisSeries, StringComparison.OrdinalIgnoreCase)
                    && string.Equals((p.Product.ChassisId.ChassisNumber ?? string.Empty).TrimStart('0'), product.ChassisId.ChassisNumber.TrimStart('0'), StringComparison.OrdinalIgnoreCase))
                || (!string.IsNullOrEmpty(product.VIN) && string.Equals(p.Product.VIN, product.VIN, StringComparison.OrdinalIgnoreCase)));
        }

        private static string Normalize(string registrationNumber)
        {
            return (registrationNumber ?? string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);
        }

        private static string Describe(Product product)
        {
            if (product == null) return "(none)";
            return product.ChassisId != null ? product.ChassisId.ChassisSeries + "-" + product.ChassisId.ChassisNumber : product.VIN;
        }

        private static Error NotFound(string format, string value)
        {
            return new Error { ErrorCode = ProductNotFoundCode, Description = string.Format(format, value), Source = "EswManagement" };
        }
    }
}
