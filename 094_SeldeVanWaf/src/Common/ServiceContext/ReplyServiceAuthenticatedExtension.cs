/*
 * Extends the service-id channel extension with a flag that records whether the client
 * authenticated, fixed at construction. As an IExtension of IContextChannel, it can sit in a
 * channel's Extensions collection, where later code on that channel can read both values.
 */
using System.Reflection;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Service extension to know if a client has authenticated with the service
    /// </summary>
    /// <remarks>Mostly just used for TCP cases where we do not have HTTPHEADERS and just basic Replies.</remarks>
    [System.Diagnostics.DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class ReplyServiceAuthenticatedExtension : ClientServiceIdExtension
    {
        /// <summary>
        /// Determines if the client has authenticated with the service
        /// </summary>
        private bool authenticated;

        /// <summary>
        /// Gets a boolean value indicating that the service has successfully authenticated the client
        /// </summary>
        public bool Authenticated
        {
            get
            {
                return this.authenticated;
            }
        }

        /// <summary>
        /// Initialize a new instance of <see cref="ReplyServiceAuthenticatedExtension"/> class
        /// </summary>
        public ReplyServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            // There is no setter, so the flag set here never changes for the life of the object.
            this.authenticated = authenticated;
        }
    }
}
