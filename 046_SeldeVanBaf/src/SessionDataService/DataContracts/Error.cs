using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// An error object.
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class Error
    {
        /// <summary>
        /// The error code
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ErrorCode{get;set;}

        /// <summary>
        /// The error description
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Description { get; set; }
        
        /// <summary>
        ///  The error source
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Source { get; set; }

        /// <summary>
        /// The inner error
        /// </summary>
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

        public Error(string description, string source)
        {
            Description = description;
            Source = source;
        }
    }
}
