/*
 * Wraps several ServiceRegistration items into a single request. The member is declared as IList,
 * so it travels as a collection element. A null list is written as a nil element, which differs on
 * the wire from an empty list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceRegistrationRequest
    {
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", Justification = "The naming cannot be changed")]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Is Guid parameter")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "Is OK in this context")]
        public IList<ServiceRegistration> ServiceRegistrations;
    }
}
