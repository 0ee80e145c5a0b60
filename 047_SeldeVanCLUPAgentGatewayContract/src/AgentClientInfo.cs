using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Client information, added as a MessageHeader to all messages beeing sent to the Gateway from a client.
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = Name)]
    public class AgentClientInfo
    {
        /// <summary>
        /// The name (tag) of the MessageHeader being sent to the Gateway from a client.
        /// </summary>
        public const string Name = "AgentClientInfo";

        /// <summary>
        /// The namespace of the MessageHeader being sent to the Gateway from a client.
        /// </summary>
        public const string Namespace = Constants.Namespace;

        private int clientWindowsSessionId;

        /// <summary>
        /// The Windows session ID of the client.
        /// </summary>
        [DataMember(Name = "ClientWindowsSessionId", IsRequired = true, Order = 0)]
        public int ClientWindowsSessionId
        {
            get { return clientWindowsSessionId; }
            set { clientWindowsSessionId = value; }
        }

        private string clientApplicationName;

        /// <summary>
        /// The CLUP console application's name.
        /// </summary>
        [DataMember(Name = "ClientApplicationName", IsRequired = true, Order = 1)]
        public string ClientApplicationName
        {
            get { return clientApplicationName; }
            set { clientApplicationName = value; }
        }

        private string clientApplicationVersion;

        /// <summary>
        /// The CLUP console application's version.
        /// </summary>
        [DataMember(Name = "ClientApplicationVersion", IsRequired = true, Order = 2)]
        public string ClientApplicationVersion
        {
            get { return clientApplicationVersion; }
            set { clientApplicationVersion = value; }
        }

        private int emblaId;

        /// <summary>
        /// The Embla-ID of the current user (by agreement).
        /// Will only be set if MainSettings is locked and the user has less privileges than the other user. 
        /// Will not be set if access is for the current user regardless of whether MainSettings is lock or not.
        /// </summary>
        [DataMember(Name = "EmblaId", IsRequired = true, Order = 3)]
        public int EmblaId
        {
            get { return emblaId; }
            set { emblaId = value; }
        }
    }

}
