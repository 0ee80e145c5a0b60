using System.Diagnostics;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// holds information on wether a service is authenticated or not (on replies)
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]   
    class ReplyServiceAuthenticatedExtension : ClientServiceIdExtension
    {

        // store wether the current service is authenticated or not onto the channel (client)
        private bool authenticated;

        public bool Authenticated
        {
            get { return authenticated; }
        }

        public ReplyServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            this.authenticated = authenticated;
        }

    }
}
