/*
 * Defines the SOAP header object that wraps SecurityInformation, and the header name and namespace
 * shared with the SOAP inspector. Current reads that header from the incoming message of the
 * active WCF operation.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [DataContract(Name = "ServiceContext", Namespace = "http://SeldeVan/Waf")]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class ServiceContext
    {
        /// <summary>
        /// The header name and namespace here must match on both sides, since sending and reading
        /// look the header up by this pair.
        /// </summary>
        internal const string HeaderServiceContext = "ServiceContext";
        internal const string headerFields = "SecurityInformation";
        internal const string HeaderNamespace = "http://SeldeVan/Waf";

        public ServiceContext(SecurityInformation securityInformation)
        {
            this.SecurityInformation = securityInformation;
        }

        [DataMember(Name = "SecurityInformation", IsRequired = true)]
        internal SecurityInformation SecurityInformation { get; set; }

        public static ServiceContext Current
        {
            get
            {
                // FindHeader returns -1 when no header with this name and namespace exists.
                int index = OperationContext.Current.IncomingMessageHeaders.FindHeader(
                    HeaderServiceContext,
                    HeaderNamespace);

                if (index == -1)
                {
                    return null;
                }
                // A header that is present but fails to deserialize also yields null, so callers
                // see it the same as a missing header.
                try
                {
                    return OperationContext.Current.IncomingMessageHeaders.GetHeader<ServiceContext>(
                        HeaderServiceContext,
                        HeaderNamespace);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
