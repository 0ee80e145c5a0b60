// Stand-in for the product profile service: answers IProductProfileService from the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Waf.ProductProfileService.Services;

namespace ProductProfileStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class StandInProductProfileService : IProductProfileService
    {
        public const int NotFoundCode = 404;
        private readonly ProductProfileData data;

        public StandInProductProfileService(ProductProfileData data)
        {
            this.data = data;
        }

        public GetCompanyResponse GetCompany(GetCompanyRequest request)
        {
            var entry = data.Companies.FirstOrDefault(c => Same(c.Company.BusinessArea, request.BusinessArea));
            return entry == null
                ? new GetCompanyResponse { Error = NotFound("No company has business area '{0}'.", request.BusinessArea) }
                : new GetCompanyResponse { Company = entry.Company };
        }

        public GetCompaniesResponse GetCompanies(GetCompaniesRequest request)
        {
            return new GetCompaniesResponse { Companies = Filter(request.BusinessAreaFilter).Select(c => c.Company).ToList() };
        }

        public GetCompanyFromChassisSeriesResponse GetCompanyFromChassisSeries(GetCompanyFromChassisSeriesRequest request)
        {
            var entry = data.Companies.FirstOrDefault(c => c.ChassisSeries.Any(s => Same(s, request.ChassisSeries)));
            return entry == null
                ? new GetCompanyFromChassisSeriesResponse { Error = NotFound("No company owns chassis series '{0}'.", request.ChassisSeries) }
                : new GetCompanyFromChassisSeriesResponse { Company = entry.Company };
        }

        public GetCompanyTreesResponse GetCompanyTrees(GetCompanyTreesRequest request)
        {
            return new GetCompanyTreesResponse { CompanyTrees = Filter(request.BusinessAreaFilter).Select(c => c.Tree).ToList() };
        }

        public GetModelsFromChassisSeriesResponse GetModelsFromChassisSeries(GetModelsFromChassisSeriesRequest request)
        {
            var models = data.Companies
                .SelectMany(c => c.Tree.ProductTypes)
                .SelectMany(pt => pt.ElectricalArchitectures)
                .SelectMany(ea => ea.ModelGroups)
                .SelectMany(mg => mg.Models)
                .Where(m => data.Companies.Any(c => c.ModelChassisSeries.ContainsKey(m.Id) && c.ModelChassisSeries[m.Id].Any(s => Same(s, request.ChassisSeries))))
                .GroupBy(m => m.Id, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.First())
                .ToList();
            return new GetModelsFromChassisSeriesResponse { Models = models };
        }

        public GetChassisSeriesFromModelResponse GetChassisSeriesFromModel(GetChassisSeriesFromModelRequest request)
        {
            var series = data.Companies
                .Where(c => string.IsNullOrEmpty(request.CompanyShortCode) || Same(c.Company.ShortCode, request.CompanyShortCode))
                .Where(c => c.ModelChassisSeries.ContainsKey(request.ModelId ?? string.Empty))
                .SelectMany(c => c.ModelChassisSeries[request.ModelId])
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
            return new GetChassisSeriesFromModelResponse { ChassisSeries = series };
        }

        public GetProductClassesResponse GetProductClasses(GetProductClassesRequest request)
        {
            return new GetProductClassesResponse
            {
                ProductClasses = Filter(request.BusinessAreaFilter).SelectMany(c => c.ProductClasses).Distinct(StringComparer.OrdinalIgnoreCase).ToList()
            };
        }

        /// <summary>The companies of the given business areas; all companies when no filter is given.</summary>
        private IEnumerable<CompanyEntry> Filter(IEnumerable<string> businessAreas)
        {
            var filter = (businessAreas ?? Enumerable.Empty<string>()).Where(b => !string.IsNullOrEmpty(b)).ToList();
            return filter.Count == 0
                ? data.Companies
                : data.Companies.Where(c => filter.Any(b => Same(b, c.Company.BusinessArea)));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static Error NotFound(string format, string value)
        {
            return new Error { ErrorCode = NotFoundCode, Description = string.Format(format, value) };
        }
    }
}
