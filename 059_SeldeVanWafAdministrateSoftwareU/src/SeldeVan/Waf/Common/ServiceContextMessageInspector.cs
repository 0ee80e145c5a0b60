/*
 * Implements a handshake that stamps messages with a ServiceContext header and checks the peer's
 * header on arrival. The client adds its configured id and the current time to requests. The
 * service records whether the password equals the hash recomputed from the received id and
 * timestamp, then stamps replies with its own id, and the client checks replies the same way.
 * Results are stored as extensions, per instance context on the service and per channel on the
 * client.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = true)]
	public abstract class ServiceContextMessageInspector : IDispatchMessageInspector, IClientMessageInspector
	{
		/// <summary>
		/// Subclasses decide how the header is written, detected and read.
		/// </summary>
		protected abstract void AddServiceContextHeaderToRequest(ref Message message, ServiceContext context);
		protected abstract void AddServiceContextHeaderToReply(ref Message message, ServiceContext context);
		protected abstract bool IsServiceContextInHeaders(Message message);
		protected abstract ServiceContext GetServiceContextFromHeaders(Message message);

		/// <summary>
		/// The return value becomes the correlation state for BeforeSendReply, which does not use
		/// it.
		/// </summary>
		public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
		{
			if (ServiceContext.Current != null)
			{
				var currentSecurityInfo = ServiceContext.Current.SecurityInformation;
				// Rebuilding from the received id and timestamp recomputes the expected hash; a
				// sender using the same scheme produces an equal password.
				var newServiceContext = new ServiceContext(new SecurityInformation(currentSecurityInfo.ServiceId, currentSecurityInfo.Timestamp));
				var password = newServiceContext.SecurityInformation.Password;

				// An earlier result for the same service id is replaced rather than duplicated.
				Collection<RequestServiceAuthenticatedExtension> nlist = OperationContext.Current.InstanceContext.Extensions.FindAll<RequestServiceAuthenticatedExtension>();
				for (int i = 0; i < nlist.Count; i++)
				{
					if (nlist[i].ServiceId == currentSecurityInfo.ServiceId)
					{
						OperationContext.Current.InstanceContext.Extensions.Remove(nlist[i]);
						// Example: a received password equal to the recomputed hash gives
						// Authenticated true, and any other string gives false.
						OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(currentSecurityInfo.ServiceId, password == currentSecurityInfo.Password));
						return currentSecurityInfo.ServiceId;
					}
				}
				instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(currentSecurityInfo.ServiceId, password == currentSecurityInfo.Password));
				return currentSecurityInfo.ServiceId;
			}
			else
			{
				// A request without the header counts as unauthenticated with a null id, again
				// replacing an earlier null-id entry.
				Collection<RequestServiceAuthenticatedExtension> nlist = OperationContext.Current.InstanceContext.Extensions.FindAll<RequestServiceAuthenticatedExtension>();
				for (int i = 0; i < nlist.Count; i++)
				{
					if (nlist[i].ServiceId == null)
					{
						OperationContext.Current.InstanceContext.Extensions.Remove(nlist[i]);
						OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(null, false));
						return null;
					}
				}
				instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(null, false));
				return null;
			}
		}

		public void BeforeSendReply(ref Message reply, Object correlationState)
		{
			try
			{
				// Replies are stamped only when the instance context carries a
				// MyServiceIdExtension; otherwise the reply goes out without the header.
				MyServiceIdExtension sidExtension = OperationContext.Current.InstanceContext.Extensions.Find<MyServiceIdExtension>();
				if (sidExtension == null) return;

				//reply adds local ServiceId and current timestamp
				var newServiceContext = new ServiceContext(new SecurityInformation(sidExtension.ServiceId, DateTime.Now.ToLongTimeString()));

				AddServiceContextHeaderToReply(ref reply, newServiceContext);
			}
			catch 
			{
				// A failure while stamping is only traced, so the reply is still sent, without the
				// header.
				Tracer.TraceWarning("Failed to add header.");
			}
		}

		/// <summary>
		/// correlationState is the channel returned by BeforeSendRequest, which routes the result
		/// to the right client channel.
		/// </summary>
		public void AfterReceiveReply(ref Message reply, Object correlationState)
		{
			if (IsServiceContextInHeaders(reply))
			{
				//read ServiceId and Timestamp from reply headers
				var replyServiceContext = GetServiceContextFromHeaders(reply);

				//create a new standard context and extract the password
				var clientServiceContext = new ServiceContext(new SecurityInformation(replyServiceContext.SecurityInformation.ServiceId, replyServiceContext.SecurityInformation.Timestamp));
				var password = clientServiceContext.SecurityInformation.Password;

				IClientChannel rsClient = correlationState as IClientChannel;
				if (rsClient != null)
				{
					// All earlier reply results are removed, so the channel holds only the latest
					// outcome.
					foreach (ReplyServiceAuthenticatedExtension old in rsClient.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) rsClient.Extensions.Remove(old);
					rsClient.Extensions.Add(new ReplyServiceAuthenticatedExtension(replyServiceContext.SecurityInformation.ServiceId, password == replyServiceContext.SecurityInformation.Password));
				}
			}
			else
			{
				IClientChannel rsClient = correlationState as IClientChannel;
				if (rsClient != null)
				{
					foreach (ReplyServiceAuthenticatedExtension old in rsClient.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) rsClient.Extensions.Remove(old);
					rsClient.Extensions.Add(new ReplyServiceAuthenticatedExtension(null, false));
				}
			}
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			// ReplyServiceAuthenticatedExtension derives from ClientServiceIdExtension, so it is
			// excluded here; this picks the channel's own configured id and not a stored reply
			// result.
			ClientServiceIdExtension sidExtension = channel.Extensions.FindAll<ClientServiceIdExtension>().FirstOrDefault(e => !(e is ReplyServiceAuthenticatedExtension));
			// Without a configured id the request is sent unstamped, but the channel is still
			// returned so the reply outcome can be recorded.
			if (sidExtension == null) return channel;

			//request adds sender ServiceId and current timestamp
			var newServiceContext = new ServiceContext(new SecurityInformation(sidExtension.ServiceId, DateTime.Now.ToLongTimeString()));

			AddServiceContextHeaderToRequest(ref request, newServiceContext);

			return channel;
		}
	}
}
