// Stand-in for the outside assembly SeldeVan.Waf.ProductProfileService.Services: the request and response
// contracts of the product profile service, only the members callers set and read.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ProductProfileService.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public abstract class Response
    {
        [DataMember] public Error Error { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyRequest
    {
        public GetCompanyRequest() { }
        public GetCompanyRequest(string businessArea) { BusinessArea = businessArea; }
        [DataMember] public string BusinessArea { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyResponse : Response
    {
        [DataMember] public Company Company { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompaniesRequest
    {
        [DataMember] public List<string> BusinessAreaFilter { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompaniesResponse : Response
    {
        [DataMember] public List<Company> Companies { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyFromChassisSeriesRequest
    {
        public GetCompanyFromChassisSeriesRequest() { }
        public GetCompanyFromChassisSeriesRequest(string chassisSeries) { ChassisSeries = chassisSeries; }
        [DataMember] public string ChassisSeries { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyFromChassisSeriesResponse : Response
    {
        [DataMember] public Company Company { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyTreesRequest
    {
        public GetCompanyTreesRequest() { }
        public GetCompanyTreesRequest(List<string> businessAreaFilter) { BusinessAreaFilter = businessAreaFilter; }
        [DataMember] public List<string> BusinessAreaFilter { get; set; }
        [DataMember] public string LanguageCode { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCompanyTreesResponse : Response
    {
        [DataMember] public List<CompanyTree> CompanyTrees { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetModelsFromChassisSeriesRequest
    {
        [DataMember] public string ChassisSeries { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetModelsFromChassisSeriesResponse : Response
    {
        [DataMember] public List<Model> Models { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetChassisSeriesFromModelRequest
    {
        [DataMember] public string CompanyShortCode { get; set; }
        [DataMember] public string ModelId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetChassisSeriesFromModelResponse : Response
    {
        [DataMember] public List<string> ChassisSeries { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductClassesRequest
    {
        [DataMember] public IList<string> BusinessAreaFilter { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductClassesResponse : Response
    {
        [DataMember] public List<string> ProductClasses { get; set; }
    }
}
