using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// AgentBusy contract
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = "AgentBusy")]
    public class AgentBusy
    {
        private string message;

        /// <summary>
        /// Message text for busy contract
        /// </summary>
        [DataMember(Name = "Message", IsRequired = false, Order = 0)]
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }
    }
}
