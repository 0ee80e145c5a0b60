/*
 * Base class for directory responses, holding one required Error. No namespace is given, so its
 * contract namespace is derived from the CLR namespace.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract]
    public class Response
    {
        private Error error;

        [DataMember(IsRequired = true)]
        public Error Error
        {
            get { return error; }
            set { error = value; }
        }
    }
}
