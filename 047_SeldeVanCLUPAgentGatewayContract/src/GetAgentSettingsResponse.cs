using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetAgentSettingsResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetAgentSettingsResponse
    {
        private AgentSettings agentSettings;

        /// <summary>
        /// An object consisting of CLUP's agent settings.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "AgentSettings")]
        public AgentSettings AgentSettings
        {
            get { return this.agentSettings; }
            set { this.agentSettings = value; }
        }
    }
}
