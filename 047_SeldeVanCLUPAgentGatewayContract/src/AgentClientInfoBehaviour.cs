using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Endpoint behaviour that adds an <c>AgentClientInfoMessageInspector</c> to the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AgentClientInfoBehaviour : System.Attribute, IEndpointBehavior
    {

        #region IEndpointBehavior Members

        /// <summary>
        /// Method is not implemented, since this behavior only adds information to the messages sent from the client, and does not need any binding parameters.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Applies the behavior to the client.
        /// </summary>
        /// <param name="endpoint">Provides access to the endpoint.</param>
        /// <param name="clientRuntime">Provides access to runtime information for the Gateway client.</param>
        /// <exception cref="ArgumentNullException">Thrown if the <c>clientRuntime</c> is null.</exception>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            if (clientRuntime == null) throw new ArgumentNullException("clientRuntime", "clientRuntime can not be null");
            AgentClientInfoMessageInspector agentClientInfoMessageInspector = new AgentClientInfoMessageInspector();
            clientRuntime.MessageInspectors.Add(agentClientInfoMessageInspector);
        }

        /// <summary>
        /// Method is not implemented, since this behavior only manipulates the messages sent from this client.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
        }

        /// <summary>
        /// Method is not implemented.
        /// </summary>
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion

    }

}
