/*
 * Defines the header that wraps a SecurityInformation, along with the header name and namespace
 * the inspectors share. Current reads that header from the incoming message of the operation in
 * progress, and returns null when the header is absent or cannot be read.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.Waf.Common
{
	[DataContract(Namespace = HeaderNamespace, Name = HeaderServiceContext)]
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class ServiceContext
	{
		internal const string HeaderServiceContext = "ServiceContext";
		internal const string headerFields = "SecurityInformation";
		internal const string HeaderNamespace = "http://SeldeVan/Waf";

		public ServiceContext(SecurityInformation securityInformation)
		{
			this.SecurityInformation = securityInformation;
		}

		[DataMember(IsRequired = true, Name = "SecurityInformation")]
		internal SecurityInformation SecurityInformation { get; set; }

		public static ServiceContext Current
		{
			get
			{
				// Outside a service operation OperationContext.Current is null, so this property
				// can only be read while an operation is running.
				int headerPos = OperationContext.Current.IncomingMessageHeaders.FindHeader(HeaderServiceContext, HeaderNamespace);
				if (headerPos == -1)
				{
					return null;
				}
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
	}
}
