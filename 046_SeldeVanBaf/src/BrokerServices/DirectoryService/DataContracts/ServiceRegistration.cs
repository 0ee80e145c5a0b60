/*
 * Describes one service method registration: identity, method, URLs, binding names, timeout and
 * flags for logging, validation, security, encryption, compression and caching. The fields have no
 * explicit Order, so the serializer writes them alphabetically by name. Renaming a field changes
 * its element name on the wire.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceRegistration
    {
        [DataMember]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Accepted design")]
        public Guid ServiceID;

        [DataMember]
        public ConnectionQuality ConnectionQuality;

        [DataMember]
        public string ServiceIdentity;

        [DataMember]
        public string ServiceMethod;

        [DataMember]
        public string MethodDescription;

        [DataMember]
        public string DestinationUrl;

        [DataMember]
        public string SourceUrl;

        [DataMember]
        public string SchemaFileName;

        /// <summary>
        /// ServiceOrder is a plain int with no range check here. A receiver sees 0 when the sender
        /// leaves it unset.
        /// </summary>
        [DataMember]
        public int ServiceOrder;

        [DataMember]
        public bool LogRequest;

        [DataMember]
        public bool LogResponse;

        [DataMember]
        public bool Validate;

        [DataMember]
        public bool Secure;

        [DataMember]
        public bool Encrypt;

        [DataMember]
        public bool Compress;

        [DataMember]
        public bool Cache;

        [DataMember]
        public string Endpoint;

        [DataMember]
        public string Interface;

        [DataMember]
        public string ApplicationId;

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
