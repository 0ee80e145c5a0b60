using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A class wrapper for <c>AgentClientInfo</c>. Used to store and client information to be sent as a MessageHeader to the Gateway.
    /// </summary>
    public class AgentClientInfoExtension : IExtension<IContextChannel>
    {
        /// <summary>
        /// Instance of <c>AgentClientInfo</c>.
        /// </summary>
        public AgentClientInfo AgentClientInfoInstance { get; set; }
        
        /// <summary>
        /// Method is not implemented.
        /// </summary>
        public void Attach(IContextChannel owner)
        {
        }

        /// <summary>
        /// Method is not implemented.
        /// </summary>
        public void Detach(IContextChannel owner)
        {
        }
    }

}
