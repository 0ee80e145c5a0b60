using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
	/// <summary>
	/// Contains all of the logic that is necessary to add additional security
	/// strategies within the context of the service wrapper.
	/// </summary>
	public abstract class SecurityStrategyBase : ISecurityStrategy
	{
		/// <summary>
		/// Implement as required.
		/// </summary>
		/// <param name="operationContext">the current operation context</param>
		/// <param name="serviceUri">the endpoint address for the service being called</param>
		/// <param name="binding">the service endpoint</param>
		public virtual void Secure(OperationContext operationContext, Uri serviceUri, Binding binding)
		{
		}

		/// <summary>
		/// <para>Gets the HTTP request message property of the outgoing message,
		/// adding a new one if none exists.</para>
		/// </summary>
		/// <param name="operationContext">the current operation context</param>
		/// <returns>the HTTP request message property</returns>
		protected HttpRequestMessageProperty GetHttpRequestMessageProperty(OperationContext operationContext)
		{
			if (operationContext == null)
			{
				return null;
			}

			HttpRequestMessageProperty httpRequestMessageProperty;
			object httpRequestMessagePropertyObject;

			if (operationContext.OutgoingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessagePropertyObject))
			{
				httpRequestMessageProperty = httpRequestMessagePropertyObject as HttpRequestMessageProperty;
				if (httpRequestMessageProperty != null)
				{
					return httpRequestMessageProperty;
				}
			}

			httpRequestMessageProperty = new HttpRequestMessageProperty();
			operationContext.OutgoingMessageProperties.Add(HttpRequestMessageProperty.Name, httpRequestMessageProperty);

			return httpRequestMessageProperty;
		}

		/// <summary>
		/// <para>Add headers to the channel factory to be sent in every transaction
		/// to the web service.</para>
		/// </summary>
		/// <typeparam name="TService">The service interface</typeparam>
		/// <param name="factory">ChannelFactory</param>
		public virtual void SecureChannelFactory<TService>(IChannelFactory<TService> factory) {}
	}
}
