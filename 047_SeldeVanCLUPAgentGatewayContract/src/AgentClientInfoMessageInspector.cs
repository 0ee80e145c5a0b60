using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Message inspector that implements <c>IClientMessageInspector</c>. 
    /// It inspects all message to the server and adds client specific information to the messages.
    /// </summary>
    public class AgentClientInfoMessageInspector : IClientMessageInspector
    {

        #region IClientMessageInspector Members

        /// <summary>
        /// Method is not implemented.
        /// </summary>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Reads the <c>AgentClientInfo</c> and adds the object to the <c>MessageHeaders</c> before the message is sent.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown if <c>request</c> or <c>channel</c> is null.</exception>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (request == null) throw new ArgumentNullException("request", "request can not be null");
            if (channel == null) throw new ArgumentNullException("channel", "channel can not be null");
            AgentClientInfoExtension agentClientInfoExtension = channel.Extensions.Find<AgentClientInfoExtension>();
            if (agentClientInfoExtension != null)
            {
                // AgentClientInfo is typed MessageHeader being sent to the Gateway.
                MessageHeader<AgentClientInfo> agentClientInfoMessageHeader = new MessageHeader<AgentClientInfo>(agentClientInfoExtension.AgentClientInfoInstance);
                request.Headers.Add(agentClientInfoMessageHeader.GetUntypedHeader(AgentClientInfo.Name, Constants.Namespace));
            }
            return null;
        }

        #endregion
    }

}
