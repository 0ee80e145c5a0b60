/*
 * Defines instance-context extensions for the service side. ServiceIdExtension holds a fixed id
 * and has no-op Attach and Detach. MyServiceIdExtension names the local service for stamping
 * replies, and RequestServiceAuthenticatedExtension records the id a request claimed and whether
 * its password matched.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal class RequestServiceAuthenticatedExtension : ServiceIdExtension
	{
		private bool authenticated;
		[Obfuscation(Exclude = false)]
		internal bool Authenticated { get { return authenticated; } }

		public RequestServiceAuthenticatedExtension(string serviceId, bool authenticated) : base(serviceId)
		{
			this.authenticated = authenticated;
		}
	}

	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal class MyServiceIdExtension : ServiceIdExtension
	{
		/// <summary>
		/// BeforeSendReply looks this up; without it, replies carry no ServiceContext header.
		/// </summary>
		public MyServiceIdExtension(string serviceId) : base(serviceId)
		{
		}
	}

	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal abstract class ServiceIdExtension : IExtension<InstanceContext>
	{
		private string serviceId;
		[Obfuscation(Exclude = false)]
		internal string ServiceId { get { return serviceId; } }

		public ServiceIdExtension(string serviceId)
		{
			this.serviceId = serviceId;
		}

		[Obfuscation(Exclude = true)]
		public void Attach(InstanceContext owner)
		{
		}

		[Obfuscation(Exclude = true)]
		public void Detach(InstanceContext owner)
		{
		}
	}
}
