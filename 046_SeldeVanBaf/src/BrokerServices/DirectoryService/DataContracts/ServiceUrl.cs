/*
 * Describes one service address returned by the lookups: URL, identity, endpoint, interface,
 * method, timeout and binding names. Several fields match ServiceRegistration, but Identity and
 * Method stand where that contract has ServiceIdentity and ServiceMethod. Because each name is
 * serialized as written, those members differ on the wire between the two contracts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceUrl
    {
        [DataMember]
        public string Url;

        [DataMember]
        public string Identity;

        [DataMember]
        public string Endpoint;

        [DataMember]
        [SuppressMessage("Microsoft.Performance", "CA1720:IdentifiersShouldNotContainTypeNames", Justification = "The naming cannot be changed")]
        public string Interface;

        [DataMember]
        [SuppressMessage("Microsoft.Design", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Method", Justification = "Accepted design")]
        public string Method;

        [DataMember]
        public TimeSpan Timeout;

        [DataMember]
        public string InterfaceMethod;

        [DataMember]
        public string BindingName;

        [DataMember]
        public string BindingConfigurationName;
    }
}
