/*
 * Response message returning the agent's status as one unwrapped body element; an instance whose
 * Status is never set carries the enum's default value.
 */
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    [MessageContract(IsWrapped = false)]
    public class GetCurrentStatusResponse
    {
        private AgentStatusEnum status;

        /// <summary>
        /// The status of the agent.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Status")]
        public AgentStatusEnum Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }
}
