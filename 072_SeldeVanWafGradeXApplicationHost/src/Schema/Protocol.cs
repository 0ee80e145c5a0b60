/*
 * The GradeX line protocol: one Protocol element per line, holding exactly one request, response
 * or event. MessageChoice names which one, the way an XSD choice is mapped to classes.
 */
using System;
using System.Xml.Serialization;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Schema
{
    public enum ProtocolMessageType
    {
        SwitchFunctionRequest,
        SwitchFunctionResponse,
        IsBusyRequest,
        IsBusyResponse,
        ContextChangedRequest,
        ContextChangedResponse,
        ApplicationFinishedRequest,
        ApplicationFinishedResponse,
        StartReplayRequest,
        StartReplayResponse,
        StopReplayRequest,
        StopReplayResponse,
        KeyEvent,
        ReplayFinishedEvent,
        ErrorResponse
    }

    [XmlRoot("Protocol")]
    public class Protocol
    {
        public Protocol()
        {
        }

        /// <summary>
        /// Wraps a message; its class name gives the choice.
        /// </summary>
        public Protocol(object message)
        {
            Message = message;
            MessageChoice = (ProtocolMessageType)Enum.Parse(typeof(ProtocolMessageType), message.GetType().Name);
        }

        [XmlElement("SwitchFunctionRequest", typeof(SwitchFunctionRequest))]
        [XmlElement("SwitchFunctionResponse", typeof(SwitchFunctionResponse))]
        [XmlElement("IsBusyRequest", typeof(IsBusyRequest))]
        [XmlElement("IsBusyResponse", typeof(IsBusyResponse))]
        [XmlElement("ContextChangedRequest", typeof(ContextChangedRequest))]
        [XmlElement("ContextChangedResponse", typeof(ContextChangedResponse))]
        [XmlElement("ApplicationFinishedRequest", typeof(ApplicationFinishedRequest))]
        [XmlElement("ApplicationFinishedResponse", typeof(ApplicationFinishedResponse))]
        [XmlElement("StartReplayRequest", typeof(StartReplayRequest))]
        [XmlElement("StartReplayResponse", typeof(StartReplayResponse))]
        [XmlElement("StopReplayRequest", typeof(StopReplayRequest))]
        [XmlElement("StopReplayResponse", typeof(StopReplayResponse))]
        [XmlElement("KeyEvent", typeof(KeyEvent))]
        [XmlElement("ReplayFinishedEvent", typeof(ReplayFinishedEvent))]
        [XmlElement("ErrorResponse", typeof(ErrorResponse))]
        [XmlChoiceIdentifier("MessageChoice")]
        public object Message { get; set; }

        [XmlIgnore]
        public ProtocolMessageType MessageChoice { get; set; }
    }

    public enum FunctionType
    {
        Diagnose,
        Calibrate,
        Test,
        Program,
        Replay
    }

    public class RequestResult
    {
        [XmlAttribute]
        public bool Success { get; set; }

        [XmlAttribute]
        public string ErrorMessage { get; set; }
    }

    public class SwitchFunctionRequest
    {
        [XmlAttribute]
        public FunctionType TargetFunction { get; set; }
    }

    public class SwitchFunctionResponse
    {
        public RequestResult Result { get; set; }
    }

    public class IsBusyRequest
    {
    }

    public class IsBusyResponse
    {
        public RequestResult Result { get; set; }

        [XmlAttribute]
        public bool IsBusy { get; set; }
    }

    public class ContextChangedRequest
    {
    }

    public class ContextChangedResponse
    {
        public RequestResult Result { get; set; }
    }

    public class ApplicationFinishedRequest
    {
    }

    public class ApplicationFinishedResponse
    {
        public RequestResult Result { get; set; }
    }

    public class StartReplayRequest
    {
        [XmlAttribute]
        public string ReplayId { get; set; }

        [XmlAttribute]
        public string ReplayFile { get; set; }
    }

    public class StartReplayResponse
    {
        public RequestResult Result { get; set; }
    }

    public class StopReplayRequest
    {
    }

    public class StopReplayResponse
    {
        public RequestResult Result { get; set; }
    }

    public class KeyEvent
    {
        [XmlAttribute]
        public string Key { get; set; }
    }

    public class ReplayFinishedEvent
    {
    }

    public class ErrorResponse
    {
        [XmlAttribute]
        public string Message { get; set; }
    }
}
