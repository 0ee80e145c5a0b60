/*
 * Carries a directory service error over the wire as a code, description, source and nested inner
 * error. It is filled field by field, copied from a BaseErrorCode, or built from a description and
 * source.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class Error
    {
        [DataMember(IsRequired = true)]
        public int ErrorCode { get; set; }

        [DataMember(IsRequired = true)]
        public string Description { get; set; }

        [DataMember(IsRequired = true)]
        public string Source { get; set; }

        [DataMember(IsRequired = true)]
        public Error InnerError { get; set; }

        public Error()
        {
        }

        public Error(BaseErrorCode errorCode)
        {
            Description = errorCode.Description;
            ErrorCode = errorCode.Code;
            Source = errorCode.Source;
        }

        /// <summary>
        /// This constructor leaves ErrorCode at 0 and InnerError null. The reader still expects
        /// those elements, since every member is IsRequired.
        /// </summary>
        public Error(string description, string source)
        {
            Description = description;
            Source = source;
        }
    }
}
