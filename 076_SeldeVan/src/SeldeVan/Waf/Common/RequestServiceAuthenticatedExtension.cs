using System.Diagnostics;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// holds information on wether a service is authenticated or not (on requests)
    /// </summary>
	[DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]    
    class RequestServiceAuthenticatedExtension : ServiceIdExtension
    {

        // store wether the current service is authenticated or not onto the instance context (service)
        private bool authenticated;

        [Obfuscation(Exclude = false)]
        internal bool Authenticated
        {
            get { return authenticated; }
        }

        public RequestServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            this.authenticated = authenticated;
        }

    }
}
