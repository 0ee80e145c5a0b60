// Stand-in for the outside assembly SeldeVan.Waf.ProductProfileService.Services: the WCF contract of the
// product profile service (companies, company trees, models, chassis series, product classes).
// Only the operations the suite calls, shaped from its callers (059, 063, 065, 076, 077, 082, 083).
using System.ServiceModel;

namespace SeldeVan.Waf.ProductProfileService.Services
{
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IProductProfileService
    {
        [OperationContract]
        GetCompanyResponse GetCompany(GetCompanyRequest request);

        [OperationContract]
        GetCompaniesResponse GetCompanies(GetCompaniesRequest request);

        [OperationContract]
        GetCompanyFromChassisSeriesResponse GetCompanyFromChassisSeries(GetCompanyFromChassisSeriesRequest request);

        [OperationContract]
        GetCompanyTreesResponse GetCompanyTrees(GetCompanyTreesRequest request);

        [OperationContract]
        GetModelsFromChassisSeriesResponse GetModelsFromChassisSeries(GetModelsFromChassisSeriesRequest request);

        [OperationContract]
        GetChassisSeriesFromModelResponse GetChassisSeriesFromModel(GetChassisSeriesFromModelRequest request);

        [OperationContract]
        GetProductClassesResponse GetProductClasses(GetProductClassesRequest request);
    }

    internal static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/ProductProfileService";
    }
}
