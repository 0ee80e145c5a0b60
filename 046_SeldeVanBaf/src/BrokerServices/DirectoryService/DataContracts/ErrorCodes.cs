/*
 * Defines the error descriptors (code, description, source) that Error's constructor copies into
 * its wire contract, so only the values travel and not these types. Each subclass fixes its three
 * values in its constructor through the base setters, so every new instance carries the same
 * triple. The codes here are 100, 104 and 105, all with source DirectoryService.
 */
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    public class BaseErrorCode
    {
        private int code;
        private string description;
        private string source;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        public BaseErrorCode()
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "Accepted design")]
        public BaseErrorCode(int code, string description, string source)
        {
            this.code = code;
            this.description = description;
            this.source = source;
        }

        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "Accepted design")]
        public BaseErrorCode(string description, string source)
        {
            this.description = description;
            this.source = source;
        }
    }

    public class ServiceNotFound : BaseErrorCode
    {
        public ServiceNotFound()
        {
            Code = 100;
            Description = "No service found";
            Source = "DirectoryService";
        }
    }

    /// <summary>
    /// Its description lists the three accepted combinations of ServiceIdentity, Endpoint and
    /// ServiceMethod, which are three of the fields of ServiceUnregistrationRequest.
    /// </summary>
    public class UnregisterCriteriaIncorrect : BaseErrorCode
    {
        public UnregisterCriteriaIncorrect()
        {
            Code = 104;
            Description = "Unregister parameters incorrect. Possible request properties alternatives: 1. ServiceIdentity, 2. ServiceIdentity and Endpoint, 3. ServiceIdentity, Endpoint and ServiceMethod";
            Source = "DirectoryService";
        }
    }

    /// <summary>
    /// The code 105 also appears in the security service's descriptors with a different meaning, so
    /// a receiver needs Source as well as Code.
    /// </summary>
    public class Unknown : BaseErrorCode
    {
        public Unknown()
        {
            Code = 105;
            Description = "Unknown error";
            Source = "DirectoryService";
        }
    }
}
