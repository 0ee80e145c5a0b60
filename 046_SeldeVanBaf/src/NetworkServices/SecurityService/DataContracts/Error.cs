/*
 * The security service's error contract. It has the same shape as the directory service's Error,
 * but lives in its own XML namespace and uses explicit backing fields. The BaseErrorCode
 * constructor copies code, description and source from one of the descriptors and leaves
 * InnerError null. The string constructor leaves ErrorCode at 0.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class Error
    {
        private int errorCode;
        private string description;
        private string source;
        private Error innerError;

        [DataMember(IsRequired = true)]
        public int ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        [DataMember(IsRequired = true)]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        [DataMember(IsRequired = true)]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember(IsRequired = true)]
        public Error InnerError
        {
            get { return innerError; }
            set { innerError = value; }
        }

        public Error()
        {
        }

        /// <summary>
        /// A null errorCode throws NullReferenceException on the first property read, before any
        /// field is set.
        /// </summary>
        public Error(BaseErrorCode errorCode)
        {
            Description = errorCode.Description;
            ErrorCode = errorCode.Code;
            Source = errorCode.Source;
        }

        public Error(string description, string source)
        {
            Description = description;
            Source = source;
        }
    }
}
