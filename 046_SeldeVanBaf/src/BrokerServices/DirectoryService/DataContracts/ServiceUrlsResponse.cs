/*
 * A reply carrying an array of ServiceUrl under the singular member name ServiceUrl, plus the
 * inherited Error. The array may be null, empty or hold several entries.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceUrlsResponse : Response
    {
        [DataMember]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Accepted design")]
        public ServiceUrl[] ServiceUrl;
    }
}
