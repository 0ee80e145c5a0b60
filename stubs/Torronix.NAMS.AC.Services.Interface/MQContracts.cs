// Stand-in for the outside assembly Torronix.NAMS.AC.Services.Interface: the queue (MQ) envelopes the
// NAMS services are reached through: a MessageHeader and a message body whose Item is the service payload,
// a fault contract or a plain error text.
using System.Xml.Serialization;
using Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts;
using Torronix.NAMS.MessageObjects.ExternalSC.V2;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;

namespace Torronix.NAMS.AC.Services.Interface.V2.MQContracts
{
    public class NAMSMQGatewayClientRequestType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQGatewayClientRequestTypeRequestMessageBody RequestMessageBody { get; set; }
    }

    public class NAMSMQGatewayClientRequestTypeRequestMessageBody
    {
        [XmlElement("ClientConfigFilesRequest", typeof(ClientConfigFilesRequestType))]
        public object Item { get; set; }
    }

    public class NAMSMQGatewayClientResponseType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQGatewayClientResponseTypeResponseMessageBody ResponseMessageBody { get; set; }
    }

    public class NAMSMQGatewayClientResponseTypeResponseMessageBody
    {
        [XmlElement("ClientConfigFilesResponse", typeof(ClientConfigFilesResponseType))]
        [XmlElement("DefaultFault", typeof(DefaultFaultContractType))]
        [XmlElement("Error", typeof(string))]
        public object Item { get; set; }
    }
}

namespace Torronix.NAMS.AC.Services.Interface.V2.MQContracts.Apci
{
    public class NAMSMQApciProviderClientRequestType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQApciProviderClientRequestTypeRequestMessageBody RequestMessageBody { get; set; }
    }

    public class NAMSMQApciProviderClientRequestTypeRequestMessageBody
    {
        [XmlElement("ForceApciUpdateRequest", typeof(ForceApciUpdateRequestType))]
        [XmlElement("GetApciUpdateRequest", typeof(GetApciUpdateRequestType))]
        [XmlElement("ReportApciUpdateResult", typeof(ReportApciUpdateResultType))]
        public object Item { get; set; }
    }

    public class NAMSMQApciProviderClientResponseType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQApciProviderClientResponseTypeResponseMessageBody ResponseMessageBody { get; set; }
    }

    public class NAMSMQApciProviderClientResponseTypeResponseMessageBody
    {
        [XmlElement("ApciUpdateResponse", typeof(ApciUpdateResponseType))]
        [XmlElement("ReportApciUpdateResultResponse", typeof(ReportApciUpdateResultResponseType))]
        [XmlElement("DefaultFault", typeof(DefaultFaultContractType))]
        [XmlElement("Error", typeof(string))]
        public object Item { get; set; }
    }
}

namespace Torronix.NAMS.AC.Services.Interface.V2.MQContracts.ProductUpdate
{
    public class NAMSMQProductUpdateProviderClientRequestType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQProductUpdateProviderClientRequestTypeRequestMessageBody RequestMessageBody { get; set; }
    }

    public class NAMSMQProductUpdateProviderClientRequestTypeRequestMessageBody
    {
        public object Item { get; set; }
    }

    public class NAMSMQProductUpdateProviderClientResponseType
    {
        public MessageHeaderType MessageHeader { get; set; }
        public NAMSMQProductUpdateProviderClientResponseTypeResponseMessageBody ResponseMessageBody { get; set; }
    }

    public class NAMSMQProductUpdateProviderClientResponseTypeResponseMessageBody
    {
        [XmlElement("DefaultFault", typeof(DefaultFaultContractType))]
        [XmlElement("Error", typeof(string))]
        public object Item { get; set; }
    }
}
