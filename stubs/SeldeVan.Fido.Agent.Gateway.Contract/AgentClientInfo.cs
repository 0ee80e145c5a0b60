// Stand-in for the outside assembly SeldeVan.Fido.Agent.Gateway.Contract: the client-information header
// sent to the download agent gateway. It is the same header the CLUP agent gateway contract (047) sends,
// so these types extend 047's instead of repeating them.
using System.Diagnostics;
using ClupContract = SeldeVan.CLUP.Agent.Gateway.Contract;

namespace SeldeVan.Fido.Agent.Gateway.Contract
{
    /// <summary>Carries the calling user, client and application to the gateway.</summary>
    public class AgentClientInfoExtension : ClupContract.AgentClientInfoExtension
    {
        public AgentClientInfoExtension(string userId, int clientId, string applicationName, string applicationVersion)
        {
            UserId = userId;
            AgentClientInfoInstance = new ClupContract.AgentClientInfo
            {
                ClientWindowsSessionId = Process.GetCurrentProcess().SessionId,
                ClientApplicationName = applicationName,
                ClientApplicationVersion = applicationVersion,
                EmblaId = clientId
            };
        }

        public string UserId { get; private set; }
    }

    /// <summary>Adds the client-information header to every request of the endpoint.</summary>
    public class AgentClientInfoBehaviour : ClupContract.AgentClientInfoBehaviour
    {
    }
}
