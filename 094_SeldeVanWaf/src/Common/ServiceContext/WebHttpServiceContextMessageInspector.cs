using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Channels;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Adds the <see cref="ServiceContext"/> to the HTTP headers of the message.
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class WebHttpServiceContextMessageInspector
        : ServiceContextMessageInspector
    {
        private const string ServiceContextServiceIdHeaderKey = "ServiceContext-ServiceId";
        private const string ServiceContextTimestampHeaderKey = "ServiceContext-Timestamp";
        private const string ServiceContextPasswordHeaderKey = "ServiceContext-Password";

        /// <summary>
        /// Adds the service context header to the request message.
        /// </summary>
        /// <param name="message">The message to add the context header to.</param>
        /// <param name="context">The service context to add.</param>
        protected override void AddServiceContextHeaderToRequest(ref Message message, ServiceContext context)
        {
            var httpRequest = GetHttpRequestMessage(ref message);
            AddServiceContextHeader(httpRequest.Headers, context);
        }

        /// <summary>
        /// Adds the service context header to the response message.
        /// </summary>
        /// <param name="message">The message to add the context header to.</param>
        /// <param name="context">The service context to add.</param>
        protected override void AddServiceContextHeaderToReply(ref Message message, ServiceContext context)
        {
            var httpResponse = GetHttpResponseMessage(ref message);
            AddServiceContextHeader(httpResponse.Headers, context);
        }

        /// <summary>
        /// Determines whether the service context is in the message headers.
        /// </summary>
        /// <param name="message">The message to check for service context headers.</param>
        /// <returns>
        /// <c>true</c> if the service context is in the message headers; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsServiceContextInHeaders(Message message)
        {
            var headerKeys = GetHttpResponseMessage(ref message).Headers.AllKeys.ToList();
            return headerKeys.Contains(ServiceContextServiceIdHeaderKey)
                && headerKeys.Contains(ServiceContextTimestampHeaderKey)
                && headerKeys.Contains(ServiceContextPasswordHeaderKey);
        }

        /// <summary>
        /// Gets the service context from message headers.
        /// </summary>
        /// <param name="message">The response message.</param>
        /// <returns>The service context.</returns>
        protected override ServiceContext GetServiceContextFromHeaders(Message message)
        {
            if (!IsServiceContextInHeaders(message))
            {
                return null;
            }

            var httpResponse = GetHttpResponseMessage(ref message);
            var serviceId = httpResponse.Headers[ServiceContextServiceIdHeaderKey];
            var timestamp = httpResponse.Headers[ServiceContextTimestampHeaderKey];
            var password = httpResponse.Headers[ServiceContextPasswordHeaderKey];
            return new ServiceContext(new SecurityInformation(serviceId, timestamp, password));
        }

        private HttpRequestMessageProperty GetHttpRequestMessage(ref Message message)
        {
            return GetMessageProperty<HttpRequestMessageProperty>(ref message, HttpRequestMessageProperty.Name);
        }

        private HttpResponseMessageProperty GetHttpResponseMessage(ref Message message)
        {
            return GetMessageProperty<HttpResponseMessageProperty>(ref message, HttpResponseMessageProperty.Name);
        }

        private T GetMessageProperty<T>(ref Message message, string messagePropertyName)
            where T : IMessageProperty, new()
        {
            object property;
            if (message.Properties.TryGetValue(messagePropertyName, out property))
            {
                return (T)property;
            }

            var newProperty = new T();
            message.Properties.Add(messagePropertyName, newProperty);
            return newProperty;
        }

        private void AddServiceContextHeader(NameValueCollection headers, ServiceContext context)
        {
            headers.Add(ServiceContextServiceIdHeaderKey, context.SecurityInformation.ServiceId);
            headers.Add(ServiceContextTimestampHeaderKey, context.SecurityInformation.Timestamp);
            headers.Add(ServiceContextPasswordHeaderKey, context.SecurityInformation.Password);
        }
    }
}
