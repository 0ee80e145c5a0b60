/*
 * The business area link applications (an application with an online and an offline version) and the companies
 * that use each of them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.InformationLinkService.DataContracts
{
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class BusinessAreaLinkApplication
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string OnlineApplicationId { get; set; }

        [DataMember]
        public string OfflineApplicationId { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetBALinkApplicationsRequest
    {
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetBALinkApplicationsResponse
    {
        [DataMember]
        public List<BusinessAreaLinkApplication> BusinessAreaLinkApplicationsList { get; set; }
    }

    /// <summary>A company using a business area link application.</summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class CompanyBALinkApplications
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public int BALinkApplicationId { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetCompanyBALinkApplicationsRequest
    {
        [DataMember]
        public int BALinkApplicationId { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetCompanyBALinkApplicationsResponse
    {
        [DataMember]
        public List<CompanyBALinkApplications> CompanyBALinkApplicationsList { get; set; }
    }
}
