/*
 * A reply holding an array of ServiceUrl in ServicesUrls, plus the inherited Error. It differs
 * from ServiceUrlsResponse only in its member name, so the two produce different XML elements.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServicesUrlsResponse : Response
    {
        [DataMember]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Accepted in framework")]
        [SuppressMessage("Microsoft.Naming", "CA1719:ParameterNamesShouldNotMatchMemberNames", Justification = "The naming cannot be changed")]
        public ServiceUrl[] ServicesUrls;
    }
}
