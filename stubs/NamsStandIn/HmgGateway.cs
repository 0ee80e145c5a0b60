// Stand-in for the HMG message gateway in front of the NAMS services: a message is a NAMS queue request
// envelope (XML); the gateway answers it with the matching reply envelope, computed by the NAMS stand-in.
// ProcessMessage answers at once; SendMessage queues the reply under the message's tracking id, where
// FetchMessage picks it up (error 2017 while the reply queue is empty).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using SeldeVan.Baf.Hmg.Services.Interface;
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts;
using Torronix.NAMS.AC.Services.Interface.V2.MQContracts.Apci;
using Torronix.NAMS.MessageObjects.ExternalSC.V2;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.Apci;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci;

namespace NamsStandIn
{
    public sealed partial class StandInNamsService : IWsMqServices
    {
        public const string ResponseQueueEmpty = "2017";

        private readonly ConcurrentDictionary<string, ConcurrentQueue<XmlElement>> replies = new ConcurrentDictionary<string, ConcurrentQueue<XmlElement>>();

        public ProcessMessageResponse ProcessMessage(ProcessMessageRequest request)
        {
            return new ProcessMessageResponse { Receive = Received(ResultTypeStatus.Success, null, null), Message = new MessageType { XmlAnyPayload = Answer(request.Message) } };
        }

        public SendMessageResponse SendMessage(SendMessageRequest request)
        {
            string trackingId = request.Send == null || request.Send.Header == null ? string.Empty : request.Send.Header.TrackingId ?? string.Empty;
            replies.GetOrAdd(trackingId, _ => new ConcurrentQueue<XmlElement>()).Enqueue(Answer(request.Message));
            return new SendMessageResponse { Receive = Received(ResultTypeStatus.Success, null, null) };
        }

        public FetchMessageResponse FetchMessage(FetchMessageRequest request)
        {
            string trackingId = request.Fetch == null || request.Fetch.Header == null ? string.Empty : request.Fetch.Header.TrackingId ?? string.Empty;
            ConcurrentQueue<XmlElement> queue;
            XmlElement reply;
            if (replies.TryGetValue(trackingId, out queue) && queue.TryDequeue(out reply))
            {
                return new FetchMessageResponse
                {
                    ReceiveMessage = new List<ReceiveMessageType> { new ReceiveMessageType { Receive = Received(ResultTypeStatus.Success, null, null), Message = new MessageType { XmlAnyPayload = reply } } }
                };
            }

            return new FetchMessageResponse
            {
                ReceiveMessage = new List<ReceiveMessageType> { new ReceiveMessageType { Receive = Received(ResultTypeStatus.Error, ResponseQueueEmpty, "Response queue empty.") } }
            };
        }

        /// <summary>The reply envelope for a request envelope.</summary>
        private XmlElement Answer(MessageType message)
        {
            XmlElement payload = message == null ? null : message.XmlAnyPayload;
            string kind = payload == null ? string.Empty : payload.LocalName;
            if (kind == typeof(NAMSMQApciProviderClientRequestType).Name)
            {
                var envelope = Read<NAMSMQApciProviderClientRequestType>(payload);
                object item = envelope.RequestMessageBody == null ? null : envelope.RequestMessageBody.Item;
                object answer = AnswerApci(item);
                return Write(new NAMSMQApciProviderClientResponseType
                {
                    MessageHeader = envelope.MessageHeader,
                    ResponseMessageBody = new NAMSMQApciProviderClientResponseTypeResponseMessageBody { Item = answer }
                });
            }

            if (kind == typeof(NAMSMQGatewayClientRequestType).Name)
            {
                var envelope = Read<NAMSMQGatewayClientRequestType>(payload);
                var item = envelope.RequestMessageBody == null ? null : envelope.RequestMessageBody.Item as ClientConfigFilesRequestType;
                object answer = item == null
                    ? (object)"Unsupported ESW request."
                    : GetClientConfigFiles(new ClientConfigFilesRequest { Body = item }).Body;
                return Write(new NAMSMQGatewayClientResponseType
                {
                    MessageHeader = envelope.MessageHeader,
                    ResponseMessageBody = new NAMSMQGatewayClientResponseTypeResponseMessageBody { Item = answer }
                });
            }

            throw new InvalidDataException("The gateway does not know messages of kind '" + kind + "'.");
        }

        private object AnswerApci(object item)
        {
            var force = item as ForceApciUpdateRequestType;
            if (force != null)
            {
                return ForceApciUpdate(new ForceApciUpdateRequest { Body = force }).Body;
            }
            var get = item as GetApciUpdateRequestType;
            if (get != null)
            {
                return GetApciUpdate(new GetApciUpdateRequest { Body = get }).Body;
            }
            var report = item as ReportApciUpdateResultType;
            if (report != null)
            {
                return ReportApciUpdateResult(new ReportApciUpdateResultRequest { Body = report }).Body;
            }
            return "Unsupported APCI request.";
        }

        private static ReceiveType Received(ResultTypeStatus status, string code, string message)
        {
            return new ReceiveType { Response = new ResponseType { Result = new ResultType { Status = status, ErrorCode = code, ErrorMsg = message } } };
        }

        private static T Read<T>(XmlElement element)
        {
            using (var reader = new StringReader(element.OuterXml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private static XmlElement Write<T>(T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            var document = new XmlDocument();
            return (XmlElement)document.ReadNode(XElement.Parse(writer.ToString()).CreateReader());
        }
    }
}
