/*
 * Attaches a fixed service id to a client channel, and BeforeSendRequest reads it to stamp
 * outgoing requests with a ServiceContext header. Attach and Detach do nothing, so the extension
 * only carries data.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal class ClientServiceIdExtension : IExtension<IContextChannel>
	{
		private string serviceId;
		public string ServiceId { get { return serviceId; } }

		public ClientServiceIdExtension(string serviceId)
		{
			this.serviceId = serviceId;
		}

		[Obfuscation(Exclude = true)]
		public void Attach(IContextChannel owner)
		{
		}

		[Obfuscation(Exclude = true)]
		public void Detach(IContextChannel owner)
		{
		}
	}
}
