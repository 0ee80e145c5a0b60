/*
 * Settings holder for message logging: four on/off switches plus the message count and size
 * limits, which are kept as unparsed strings.
 */
namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class DiagnosticModel
    {

        public bool LogEntireMessage { get; set; }

        public bool LogMalformedMessages { get; set; }

        public bool LogMessagesAtServiceLevel { get; set; }

        public bool LogMessagesAtTransportLevel { get; set; }

        public string MaxMessagesToLog { get; set; }

        public string MaxSizeOfMessageToLog { get; set; }
    }
}
