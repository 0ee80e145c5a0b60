/*
 * Supplies the SOAP header format for the handshake. Requests and replies get the same
 * ServiceContext header under one name and namespace, and detection and reading use that same
 * pair.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class SoapServiceContextMessageInspector : ServiceContextMessageInspector
	{
		protected override void AddServiceContextHeaderToRequest(ref Message message, ServiceContext context)
		{
			AddServiceContextHeader(ref message, context);
		}

		protected override void AddServiceContextHeaderToReply(ref Message message, ServiceContext context)
		{
			AddServiceContextHeader(ref message, context);
		}

		protected override bool IsServiceContextInHeaders(Message message)
		{
			// FindHeader returns -1 when the header is absent; any other index means it is
			// present.
			return (message.Headers.FindHeader(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace) == -1) ? false : true;
		}

		protected override ServiceContext GetServiceContextFromHeaders(Message message)
		{
			// Callers check presence first, because GetHeader throws when the header is missing or
			// malformed.
			return message.Headers.GetHeader<ServiceContext>(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace);
		}

		private void AddServiceContextHeader(ref Message message, ServiceContext serviceContext)
		{
			// MessageHeader<T> serializes the context through its data contract, so the required
			// SecurityInformation members travel with it.
			var messageHeader = new MessageHeader<ServiceContext>(serviceContext);
			message.Headers.Add(messageHeader.GetUntypedHeader(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace));
		}
	}
}
