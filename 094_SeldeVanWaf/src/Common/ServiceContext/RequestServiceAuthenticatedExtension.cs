using System.Diagnostics;
using System.ServiceModel;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class RequestServiceAuthenticatedExtension
        : ServiceIdExtension
    {
        /// <summary>
        /// Flag indicating if the client context is authenticated
        /// or not.
        /// </summary>
        private bool authenticated;

        /// <summary>
        /// Gets the authenticated status.
        /// </summary>
        /// <value>
        /// The authenticated status.
        /// </value>
        [Obfuscation(Exclude = false)]
        internal bool Authenticated
        {
            get { return authenticated; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestServiceAuthenticatedExtension"/> class.
        /// </summary>
        /// <param name="serviceId">The service id.</param>
        /// <param name="authenticated">if set to <c>true</c> [authenticated].</param>
        public RequestServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            this.authenticated = authenticated;
        }
    }
}
