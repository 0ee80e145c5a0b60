/*
 * Records on a client channel which service id a reply claimed and whether its password matched
 * the recomputed hash. AfterReceiveReply replaces any earlier instance.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal class ReplyServiceAuthenticatedExtension : ClientServiceIdExtension
	{
		private bool authenticated;
		public bool Authenticated { get { return authenticated; } }

		public ReplyServiceAuthenticatedExtension(string serviceId, bool authenticated)
			: base(serviceId)
		{
			this.authenticated = authenticated;
		}
	}
}
