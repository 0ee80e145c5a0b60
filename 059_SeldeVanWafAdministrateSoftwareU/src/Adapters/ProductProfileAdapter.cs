using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Baf.Utility.Tracing;

using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    /// <summary>
    /// This Adapter is responsible for implementing the logic to retrive products profile information.
    /// </summary>
    public class ProductProfileAdapter : IProductProfileAdapter
    {
        /// <summary>
        /// Gets company information filtered by ChassisSeries.
        /// </summary>
        /// <param name="chassisId">The chassisSeries that identifies the company.</param>
        /// <returns>Returns a Company object that contains business area, brand and chassis series of this company.</returns>
        public Company GetCompanyFromChassisSeries(ChassisId chassisId)
        {
            Tracer.TraceVerboseEntered();

            GetCompanyFromChassisSeriesResponse response = null;
            GetCompanyFromChassisSeriesRequest request = new GetCompanyFromChassisSeriesRequest(chassisId != null ? chassisId.ChassisSeries : string.Empty);
            using (ServiceExecutor executor = new ServiceExecutor())
            {
                executor.Register<IProductProfileService>(s => response = s.GetCompanyFromChassisSeries(request)).Execute();
            }
            response.ValidateContent();

            Tracer.TraceVerboseLeaving();

            return response.Company;
        }

        /// <summary>
        /// Gets company trees from Product Profile Service.
        /// </summary>
        /// <param name="company">The company filter.</param>
        /// <returns>Returns a list of CompanyTree objects that contains primary tree data and associated tree data.</returns>
        public IList<CompanyTree> GetCompanyTrees(Company company)
        {
            Tracer.TraceVerboseEntered();

            GetCompanyTreesResponse response = null;
            GetCompanyTreesRequest request = new GetCompanyTreesRequest(new List<string> { company.BusinessArea });
            using (ServiceExecutor executor = new ServiceExecutor())
            {
                executor.Register<IProductProfileService>(
                    s => response = s.GetCompanyTrees(request)).Execute();
            }

            response.ValidateContent();

            Tracer.TraceVerboseLeaving();

            return response.CompanyTrees;
        }

        /// <summary>
        /// Gets the ProductTypeId using the company, architecture type and modelId parameters.
        /// </summary>
        /// <param name="company">The company of the product type associated with a model, electrical architecture.</param>
        /// <param name="productArchitectureType">The architecture type of the product type associated with a model, electrical architecture.</param>
        /// <param name="modelId">The model id of the product type associated with electrical architecture.</param>
        /// <returns>Upon success returns the ProductTypeId to the corresponding company, architecture type and modelId.
        /// </returns>
        public string GetProductTypeId(Company company, int productArchitectureType, string modelId)
        {
            GetCompanyTreesResponse response = null;
            GetCompanyTreesRequest request = new GetCompanyTreesRequest(new List<string> { company.BusinessArea });
            using (ServiceExecutor executor = new ServiceExecutor())
            {
                executor.Register<IProductProfileService>(
                    s => response = s.GetCompanyTrees(request)).Execute();
            }

            response.ValidateContent();

            return
            (from companyTree in response.CompanyTrees
             from ptTree in companyTree.ProductTypes
             from eaTree in ptTree.ElectricalArchitectures
             from mgTree in eaTree.ModelGroups
             from model in mgTree.Models
             where (model.Id == modelId && eaTree.ElectricalArchitecture.Id == productArchitectureType)
             select ptTree.ProductType.Id).DefaultIfEmpty(0).First().ToString();
        }
    }
}
