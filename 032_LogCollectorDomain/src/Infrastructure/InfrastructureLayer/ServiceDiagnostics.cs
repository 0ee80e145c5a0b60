/*
 * Reads and writes the WCF message-logging settings kept as attributes of messageLogging under
 * diagnostics in each system.serviceModel section of one service host config file. Get maps those
 * attributes into a DiagnosticModel. Set writes a model's values into every section, creating
 * diagnostics and messageLogging where they are missing, and saves the whole document back through
 * ICollectorIO.
 */
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class ServiceDiagnostics : IServiceDiagnostics
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _serviceHostConfigFullPath;

        public ServiceDiagnostics(ICollectorIO collectorIo, string serviceHostConfigFullPath)
        {
            this._collectorIo = collectorIo;
            this._serviceHostConfigFullPath = serviceHostConfigFullPath;
        }

        /// <summary>
        /// Works on an in-memory copy that is never saved, so a section lacking diagnostics reports
        /// the defaults added below: all flags false, 10000 messages and size 1000000. A section
        /// that has diagnostics but no messageLogging adds nothing, leaving the model's own
        /// defaults. With several sections or elements, later values overwrite earlier ones.
        /// </summary>
        public DiagnosticModel Get()
        {
            var text = _collectorIo.ReadAllText(_serviceHostConfigFullPath);
            var xml = XElement.Parse(text);
            var model = new DiagnosticModel();

            foreach (var part in xml.Elements("system.serviceModel").ToList())
            {

                if (part.Element("diagnostics") == null)
                {
                    part.Add(new XElement("diagnostics"));
                    var diagnostics = part.Element("diagnostics");

                    if (diagnostics != null && diagnostics.Element("messageLogging") == null)
                    {
                        part.Element("diagnostics")?.Add(new XElement("messageLogging"));
                    }

                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logEntireMessage", false);
                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMalformedMessages", false);
                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMessagesAtServiceLevel", false);
                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMessagesAtTransportLevel", false);
                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("maxMessagesToLog", "10000");
                    part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("maxSizeOfMessageToLog", "1000000");

                }

                // Only messageLogging elements directly under a diagnostics child of this section
                // are read; attributes that are absent leave the matching model property as it
                // was.
                foreach (var element in part.Elements("diagnostics").ToList().Elements("messageLogging").ToList())
                {
                    var attribute = element.Attribute("logEntireMessage");
                    if (attribute != null)
                    {
                        // bool.Parse accepts true or false in any letter case, which matches how
                        // SetAttributeValue writes booleans; other text such as 1 throws a
                        // FormatException.
                        model.LogEntireMessage = bool.Parse(attribute.Value);
                    }
                    attribute = element.Attribute("logMalformedMessages");
                    if (attribute != null)
                    {
                        model.LogMalformedMessages = bool.Parse(attribute.Value);
                    }
                    attribute = element.Attribute("logMessagesAtServiceLevel");
                    if (attribute != null)
                    {
                        model.LogMessagesAtServiceLevel = bool.Parse(attribute.Value);
                    }
                    attribute = element.Attribute("logMessagesAtTransportLevel");
                    if (attribute != null)
                    {
                        model.LogMessagesAtTransportLevel = bool.Parse(attribute.Value);
                    }
                    attribute = element.Attribute("maxMessagesToLog");
                    if (attribute != null)
                    {
                        model.MaxMessagesToLog = attribute.Value;
                    }
                    attribute = element.Attribute("maxSizeOfMessageToLog");
                    if (attribute != null)
                    {
                        model.MaxSizeOfMessageToLog = attribute.Value;
                    }
                }

            }

            return model;
        }

        /// <summary>
        /// Each section first gets both elements if they are missing, then all six attributes; a
        /// null string value removes that attribute, as SetAttributeValue does. The file is
        /// rewritten from the root element's text even when no system.serviceModel section exists,
        /// so its layout may change.
        /// </summary>
        public void Set(DiagnosticModel diagnosticModel)
        {
            var text = _collectorIo.ReadAllText(_serviceHostConfigFullPath);
            var xml = XElement.Parse(text);

            foreach (var part in xml.Elements("system.serviceModel").ToList())
            {
                if (part.Element("diagnostics") == null)
                {
                    part.Add(new XElement("diagnostics"));
                }
                var diagnostics = part.Element("diagnostics");

                if (diagnostics != null && diagnostics.Element("messageLogging") == null)
                {
                    part.Element("diagnostics")?.Add(new XElement("messageLogging"));
                }

                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logEntireMessage", diagnosticModel.LogEntireMessage);
                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMalformedMessages", diagnosticModel.LogMalformedMessages);
                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMessagesAtServiceLevel", diagnosticModel.LogMessagesAtServiceLevel);
                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("logMessagesAtTransportLevel", diagnosticModel.LogMessagesAtTransportLevel);
                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("maxMessagesToLog", diagnosticModel.MaxMessagesToLog);
                part.Element("diagnostics")?.Element("messageLogging")?.SetAttributeValue("maxSizeOfMessageToLog", diagnosticModel.MaxSizeOfMessageToLog);
            }
            _collectorIo.WriteAllText(_serviceHostConfigFullPath, xml.ToString());
        }
    }
}
