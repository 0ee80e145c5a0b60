/*
 * Names what to unregister. The UnregisterCriteriaIncorrect text allows ServiceIdentity alone,
 * ServiceIdentity with Endpoint, or ServiceIdentity with Endpoint and ServiceMethod. ApplicationId
 * is a fourth field outside those listed shapes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceUnregistrationRequest
    {
        [DataMember]
        public string ServiceIdentity;

        [DataMember]
        public string Endpoint;
        
        [DataMember]
        public string ServiceMethod;

        [DataMember]
        [SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "The naming cannot be changed")]
        public string ApplicationId;
    }
}
