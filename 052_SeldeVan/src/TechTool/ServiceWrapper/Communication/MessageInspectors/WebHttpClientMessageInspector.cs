/*
 * Adds HTTP headers to every outgoing WCF client request that goes through this inspector, and
 * leaves replies unchanged. BeforeSendRequest reuses the message's HTTP request property if it has
 * one, or creates and attaches a new one. Either way, AddAdditionalHeaders fills it with the
 * operation selector's headers plus an Action header. When no selector was supplied, no headers
 * are added, but a missing property is still created and attached. The channel is returned as
 * correlation state, and AfterReceiveReply ignores it.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Communication.MessageInspectors
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;

    using System.Diagnostics;
    using System.Reflection;

    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class WebHttpClientMessageInspector : IClientMessageInspector
    {
        /// <summary>
        /// Header key under which the selector's GetAction value is sent.
        /// </summary>
        private const string Action = "Action";
        private readonly IContractInspectorClientOperationSelector operationSelector;

        public WebHttpClientMessageInspector(IContractInspectorClientOperationSelector operationSelector)
        {
            this.operationSelector = operationSelector;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty requestProperty;

            object property;
            // Reusing an existing property keeps headers already set by earlier code and adds to
            // them.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
            {
                requestProperty = (HttpRequestMessageProperty)property;

                this.AddAdditionalHeaders(requestProperty.Headers);
            }
            else
            {
                requestProperty = new HttpRequestMessageProperty();

                this.AddAdditionalHeaders(requestProperty.Headers);

                // The new property must be stored under its well-known name, or the transport
                // would not see the added headers.
                request.Properties.Add(HttpRequestMessageProperty.Name, requestProperty);
            }

            // WCF passes this value back to AfterReceiveReply as correlationState, where it is not
            // used.
            return channel;
        }

        private void AddAdditionalHeaders(System.Collections.Specialized.NameValueCollection headers)
        {
            if (this.operationSelector == null)
            {
                return;
            }

            var additionalHeaders = this.operationSelector.GetHttpHeaders();
            // The action goes into the same collection as the selector's headers, so the loop
            // below writes both.
            additionalHeaders.Add(Action, this.operationSelector.GetAction());

            foreach (var header in additionalHeaders)
            {
                // NameValueCollection.Add appends, so a header already present gains a second
                // value instead of being replaced.
                headers.Add(header.Key, header.Value);
            }
        }
    }
}
