/*
 * Defines the message header object exchanged between services and clients, wrapping one
 * SecurityInformation, and reads it back from the incoming message of the current WCF operation.
 * The header name and namespace constants are shared with SecurityInformation's data contract, so
 * both sides must agree on them.
 */
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
	/// <summary>
    /// Represents the header context that can be easily sent and received between services
    /// and also clients that use this framework.
    /// The ServiceContext class defines the provided context as a complex type that is 
    /// presented as either a SOAP based message header or an HTTP based message header.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [DataContract(Namespace = HeaderNamespace, Name = HeaderServiceContext)]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class ServiceContext
    {
        /// <summary>
        /// These values are also the element names on the wire; changing them stops headers written
        /// with the old names from being found.
        /// </summary>
        internal const string HeaderServiceContext = "ServiceContext";
        internal const string headerFields = "SecurityInformation";
        internal const string HeaderNamespace = "http://SeldeVan/Waf";
        /// <summary>
        /// Gets the instance for the currently running service request if any.
        /// The ServiceContext represents the information passed as a SOAP message
        /// header for the current <see cref="OperationContext"/>
        /// </summary>
        public static ServiceContext Current
        {
            get
            {
                // FindHeader returns -1 when no header of this name and namespace exists, which
                // makes Current null on requests sent without the header.
                if (OperationContext.Current.IncomingMessageHeaders.FindHeader(HeaderServiceContext, HeaderNamespace) == -1)
                {
                    return null;
                }

                // A header that is present but can't be deserialized, for example one lacking a
                // required field, is also reported as null, so callers can't tell it from a
                // missing header.
                try
                {
                    return OperationContext.Current.IncomingMessageHeaders.GetHeader<ServiceContext>(HeaderServiceContext, HeaderNamespace);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Initialize a new instance of <see cref="ServiceContext"/>
        /// </summary>
        /// <param name="securityInformation">Security information object</param>
        public ServiceContext(SecurityInformation securityInformation)
        {
            this.SecurityInformation = securityInformation;
        }

        /// <summary>
        /// Gets the security information attached to the current request
        /// </summary>
        [DataMember(IsRequired = true, Name = headerFields)]
        internal SecurityInformation SecurityInformation { get; set; }
    }
}
