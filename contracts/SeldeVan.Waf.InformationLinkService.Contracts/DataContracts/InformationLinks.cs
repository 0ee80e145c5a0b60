/*
 * Requests and responses of opening information links and of asking which link applications serve a category.
 * The category and source system are the names listed in the service's InformationCategories.xml and
 * InformationSourceSystemSettings.xml.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.InformationLinkService.DataContracts
{
    /// <summary>One piece of information to show: its id in the information source system it belongs to.</summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class InformationLink
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string InformationSourceSystem { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class OpenInformationLinkRequest
    {
        [DataMember]
        public string InformationCategory { get; set; }

        [DataMember]
        public List<InformationLink> InformationLinks { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class OpenInformationLinkResponse
    {
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetLinkInformationRequest
    {
        [DataMember]
        public string InformationCategory { get; set; }
    }

    /// <summary>A link application that would open links of the category.</summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class LinkInformation
    {
        [DataMember]
        public string ApplicationId { get; set; }

        [DataMember]
        public string ApplicationName { get; set; }

        [DataMember]
        public string InformationSourceSystem { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetLinkInformationResponse
    {
        /// <summary>"Online" or "Offline": the connectivity used for the user and the selected product's company.</summary>
        [DataMember]
        public string Connectivity { get; set; }

        [DataMember]
        public List<LinkInformation> LinkInformationList { get; set; }
    }

    internal static class Namespaces
    {
        internal const string DataContracts = "http://SeldeVan/Waf/InformationLinkService/DataContracts";
    }
}
