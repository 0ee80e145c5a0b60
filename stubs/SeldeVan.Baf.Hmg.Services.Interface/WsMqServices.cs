// Stand-in for the outside assembly SeldeVan.Baf.Hmg.Services.Interface: the WCF contract of the HMG
// message gateway (web service front of the message queues): send a message, fetch a reply, or send and
// wait for the reply in one call. Only the members 052's HMG communication strategies use.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace SeldeVan.Baf.Hmg.Services.Interface
{
    [ServiceContract(Namespace = Constants.Namespace)]
    [XmlSerializerFormat]
    public interface IWsMqServices
    {
        [OperationContract] SendMessageResponse SendMessage(SendMessageRequest request);
        [OperationContract] FetchMessageResponse FetchMessage(FetchMessageRequest request);
        [OperationContract] ProcessMessageResponse ProcessMessage(ProcessMessageRequest request);
    }

    internal static class Constants
    {
        public const string Namespace = "http://seldevan.com/baf/hmg/wsmq";
    }

    public class HeaderTypeGIMHeader
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlText] public string Value { get; set; }
    }

    public class HeaderType
    {
        public DateTime CreationTime { get; set; }
        [XmlIgnore] public bool CreationTimeSpecified { get; set; }
        public string TrackingId { get; set; }
        [XmlElement("GIMHeader")] public List<HeaderTypeGIMHeader> GIMHeader { get; set; }
        public string RoleId { get; set; }
        public string Service { get; set; }
        public string ServiceVersion { get; set; }
        public string SourceSystemName { get; set; }
        public string Expiry { get; set; }
        public string Priority { get; set; }
    }

    public class MessageType
    {
        /// <summary>The message payload (the service request or reply as XML).</summary>
        [XmlAnyElement] public XmlElement XmlAnyPayload { get; set; }
    }

    public class SendType
    {
        public HeaderType Header { get; set; }
    }

    public class ProcessType
    {
        public HeaderType Header { get; set; }
    }

    public enum FetchOptionsTypeReturnMessagePayloadType
    {
        PAYLOAD,
        MESSAGE
    }

    public class FetchOptionsType
    {
        public FetchOptionsTypeReturnMessagePayloadType ReturnMessagePayloadType { get; set; }
    }

    public class FetchType
    {
        public FetchOptionsType FetchOptions { get; set; }
        public HeaderType Header { get; set; }
    }

    public enum ResultTypeStatus
    {
        Success,
        Error,
        /// <summary>The same status as <see cref="Error"/> (callers use both spellings).</summary>
        ERROR = Error
    }

    public class ResultType
    {
        public ResultTypeStatus Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class ResponseType
    {
        public ResultType Result { get; set; }
    }

    public class ReceiveType
    {
        public ResponseType Response { get; set; }
    }

    public class ReceiveMessageType
    {
        public ReceiveType Receive { get; set; }
        public MessageType Message { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class SendMessageRequest
    {
        [MessageBodyMember] public MessageType Message { get; set; }
        [MessageBodyMember] public SendType Send { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class SendMessageResponse
    {
        [MessageBodyMember] public ReceiveType Receive { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class FetchMessageRequest
    {
        [MessageBodyMember] public FetchType Fetch { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class FetchMessageResponse
    {
        [MessageBodyMember] public List<ReceiveMessageType> ReceiveMessage { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class ProcessMessageRequest
    {
        [MessageBodyMember] public MessageType Message { get; set; }
        [MessageBodyMember] public ProcessType Process { get; set; }
    }

    [MessageContract(IsWrapped = false)]
    public class ProcessMessageResponse
    {
        [MessageBodyMember] public ReceiveType Receive { get; set; }
        [MessageBodyMember] public MessageType Message { get; set; }
    }
}
