/*
 * Reads and rewrites the WCF message-logging section of a service host configuration file from a
 * list of six trace levels with checked flags. SetTraceLevel writes the file: when nothing is
 * checked it strips the custom and default listeners and sets the MessageLogging source's switch
 * to "off". Otherwise it rebuilds the source with the chosen levels, a shared custom listener and
 * message-logging settings. GetTraceLevel reads the switchValue back into a fresh six-item list.
 * Each write first asks the IO layer for a ".bak" backup and then overwrites the same path.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class WcfTraceLevel : IWcfTraceLevel
    {
        private readonly ICollectorIO _collectorIo;
        private readonly IList<WcfItemList> _wcfItemLists;
        private readonly string _path;

        public WcfTraceLevel( ICollectorIO collectorIo,  IList<WcfItemList> wcfItemLists, string path)
        {
            _collectorIo = collectorIo;
            _wcfItemLists = wcfItemLists;
            _path = path;
        }

        /// <summary>
        /// Sets only the IO and the path, which is all GetTraceLevel reads; the item list stays
        /// unset.
        /// </summary>
        public WcfTraceLevel(ICollectorIO collectorIo, string serviceHostConfigFullPath)
        {
            _collectorIo = collectorIo;
            _path = serviceHostConfigFullPath;
        }

        public void SetTraceLevel()
        {
            // No checked item means logging is turned off; one or more means listeners are written
            // with the chosen levels.
            if (_wcfItemLists.Count(tl => tl.IsChecked == true)==0)
            {
                ItemNotChecked();
            }
            else
            {
                ItemChecked();
            }
        }

        public IList<WcfItemList> GetTraceLevel()
        {
            var configText = _collectorIo.ReadAllText(_path);
            // Yields the MessageLogging source's switchValue, or "off" when no listener carrying
            // the custom listener name is found.
            var traceTexts = GetWcfLoggingEnable(configText, "WcfTraceListener");
            var wcfLogLevelList = new ObservableCollection<WcfItemList>
                                      {
                                          new WcfItemList(WcfLogLevel.Critical,false),
                                          new WcfItemList(WcfLogLevel.Error,false),
                                          new WcfItemList(WcfLogLevel.Warning,false),
                                          new WcfItemList(WcfLogLevel.Information,false),
                                          new WcfItemList(WcfLogLevel.Verbose,false),
                                          new WcfItemList(WcfLogLevel.ActivityTracing,false)
                                      };

            // The off test strips spaces and ignores case, and it looks for "off" anywhere in the
            // text, so the list is returned with every item unchecked.
            if (traceTexts.Replace(" ", "").ToLowerInvariant().Contains("off"))
            {
                return wcfLogLevelList;
            }

            // "All" checks all six items; the comma split below then finds no further name to
            // match.
            if (traceTexts.Replace(" ", "").ToLowerInvariant().Contains("all"))
            {
                foreach (var wcfLogLevel in wcfLogLevelList)
                {
                    wcfLogLevel.IsChecked = true;
                }
            }

            // A switchValue such as "Error, Warning" becomes ["Error", "Warning"]; each part must
            // equal an enum name exactly, case included, to check its item.
            var levels = traceTexts.Replace(" ", "").Split(',').ToList();

            foreach (var wcfLogLevel in from traceLevel in levels
                                        from itemList in wcfLogLevelList
                                        where itemList.Name.ToString() == traceLevel
                                        select itemList)
            {
                wcfLogLevel.IsChecked = true;
            }
            return wcfLogLevelList;
        }

        private void ItemNotChecked()
        {
            // Removes the custom listener and sets logEntireMessage to false, then removes the
            // "Default" listener without touching message logging again, and finally forces the
            // switch to "off".
            var configText = _collectorIo.ReadAllText(_path);

            var configTextStringForWcfLogging = RemoveXmlWriterSourcesListener(configText,
                "WcfTraceListener", true);

            configTextStringForWcfLogging = RemoveXmlWriterSourcesListener(configTextStringForWcfLogging, "Default", false);

            configTextStringForWcfLogging = AddWcfSwitchValue(configTextStringForWcfLogging, "off");

            // The backup is taken just before the overwrite, so it holds the file as it was before
            // this change.
            _collectorIo.CreateBkpFiles(_path, ".bak");

            _collectorIo.WriteAllText(_path, configTextStringForWcfLogging);
        }

        private void ItemChecked()
        {
            // All six levels checked are written as the single value "All"; otherwise the checked
            // names are joined with commas.
            var filterTraceLevel = _wcfItemLists.Count(tl => tl.IsChecked == true) == 6? "All" : GetWcfTraceLevel();
            var configText = _collectorIo.ReadAllText(_path);

            var configTextStringForWcfLogging = AddXmlWriterTraceListener(
                configText, "WcfTraceListener", filterTraceLevel);
            
            _collectorIo.CreateBkpFiles(_path,".bak");
                        
            _collectorIo.WriteAllText(_path,configTextStringForWcfLogging);
        }

        private string GetWcfTraceLevel()
        {
            var concatenateTraceValue = string.Empty;

            foreach (var wcfListLevel in _wcfItemLists)
            {
                if (wcfListLevel.IsChecked)
                {
                    // Joins checked names in list order without spaces: Critical and Error checked
                    // give "Critical,Error".
                    concatenateTraceValue = string.IsNullOrEmpty(concatenateTraceValue)
                                                ? wcfListLevel.Name.ToString()
                                                : string.Format("{0},{1}", concatenateTraceValue, wcfListLevel.Name);
                }
            }

            return concatenateTraceValue;
        }

        /// <summary>
        /// Walks system.diagnostics/sources/source/listeners/add and removes every add element
        /// whose serialized XML contains the name anywhere, in attributes or in children.
        /// </summary>
        private static string RemoveXmlWriterSourcesListener(string configText, string name, bool setDiagnostics)
        {
            var xConfigDoc = XElement.Parse(configText);
            var listenNodes = xConfigDoc.Elements("system.diagnostics").ToList().Elements("sources").ToList().Elements("source").ToList().Elements
                ("listeners").ToList().Elements("add").ToList();

            foreach (var node in listenNodes)
            {
                if (node.ToString().Contains(name))
                {
                    node.Remove();
                }
            }

            // Only when asked does it also set logEntireMessage to false on existing
            // system.serviceModel/diagnostics/messageLogging elements; none are created.
            if (setDiagnostics)
            {
                var elementsList = xConfigDoc.Elements("system.serviceModel").ToList();
                foreach (var xElement in elementsList)
                {
                    var diagnosticsList = xElement.Element("diagnostics");
                    if (diagnosticsList != null)
                    {
                        var messageLogging = diagnosticsList.Element("messageLogging");
                        if (messageLogging != null)
                        {
                            messageLogging.SetAttributeValue("logEntireMessage", false);
                        }
                    }
                }
            }
            return xConfigDoc.ToString();
        }

        /// <summary>
        /// Makes sure system.diagnostics has sources and trace children, sets trace autoflush to
        /// false, and gives the MessageLogging source the given switchValue with all its content
        /// cleared.
        /// </summary>
        private static string AddWcfSwitchValue(string configText, string traceLevel)
        {

            if (traceLevel == null) throw new System.ArgumentNullException("traceLevel");
            if (configText == null) throw new System.ArgumentNullException("configText");

            var xConfigDoc = XElement.Parse(configText);

            if (xConfigDoc.Element("system.diagnostics") == null)
            {
                // SetElementValue with an empty string creates an empty system.diagnostics child
                // when none exists.
                xConfigDoc.SetElementValue("system.diagnostics", "");
            }

            var diagnosticsListElements = xConfigDoc.Elements("system.diagnostics").ToList();
            foreach (var diagnosticsNode in diagnosticsListElements)
            {

                // The test runs on the serialized text of the whole node, so a "<sources" anywhere
                // in it counts; the Element lookups below still check for a direct child before
                // using it.
                if (!diagnosticsNode.ToString().Contains("<sources"))
                {
                    diagnosticsNode.Add(new XElement("sources"));
                }

                if (!diagnosticsNode.ToString().Contains("<trace"))
                {
                    diagnosticsNode.Add(new XElement("trace"));
                }
                var xElement = diagnosticsNode.Element("trace");
                if (xElement != null)
                {
                    xElement.SetAttributeValue("autoflush", "false");
                }

                xElement = diagnosticsNode.Element("sources");
                if (xElement != null)
                {
                    // Reuses the first source named System.ServiceModel.MessageLogging, or appends
                    // a new source that is named just below.
                    var sourceNodes = xElement.Elements("source").FirstOrDefault(s => (string)s.Attribute("name") == "System.ServiceModel.MessageLogging");
                    if (sourceNodes == null)
                    {
                        sourceNodes = new XElement("source");
                        xElement.Add(sourceNodes);
                    }
                    // Setting Value to an empty string drops every child of the source, including
                    // any listeners left on it.
                    sourceNodes.Value = "";

                    if (sourceNodes != null)
                    {
                        sourceNodes.SetAttributeValue("name", "System.ServiceModel.MessageLogging");

                        sourceNodes.SetAttributeValue("switchValue", traceLevel);
                    }
                }
            }
            // Renames any "addfake" text in the output to "add"; this is how
            // AddXmlWriterTraceListener gets a second add element into one listeners node.
            return xConfigDoc.ToString().Replace("addfake", "add");
        }

        /// <summary>
        /// Builds the enabled configuration. It starts from the text with the named listener
        /// removed, then ensures the sources, trace and sharedListeners nodes exist and rebuilds
        /// the MessageLogging source with two listeners. It then turns on full message logging
        /// under system.serviceModel.
        /// </summary>
        private static string AddXmlWriterTraceListener(string configText, string name, string traceLevel)
        {
            if (traceLevel == null) throw new System.ArgumentNullException("traceLevel");
            var xConfigDoc = XElement.Parse(configText);

            // Parsing the cleaned text replaces the parse above, so stale listeners with this name
            // are gone before new ones are added.
            xConfigDoc = XElement.Parse(RemoveXmlWriterSourcesListener(configText, name, true));
            if (xConfigDoc.Element("system.diagnostics") == null)
            {
                xConfigDoc.SetElementValue("system.diagnostics", "");
            }

            var diagnosticsListElements = xConfigDoc.Elements("system.diagnostics").ToList();
            foreach (var diagnosticsNode in diagnosticsListElements)
            {

                if (!diagnosticsNode.ToString().Contains("<sources"))
                {
                    diagnosticsNode.Add(new XElement("sources"));
                }

                if (!diagnosticsNode.ToString().Contains("<trace"))
                {
                    diagnosticsNode.Add(new XElement("trace"));
                }
                var xElement = diagnosticsNode.Element("trace");
                if (xElement != null)
                {
                    // autoflush is true while logging is on; AddWcfSwitchValue sets it back to
                    // false when logging is turned off.
                    xElement.SetAttributeValue("autoflush", "true");
                }

                 xElement = diagnosticsNode.Element("sources");
                if (xElement != null)
                {
                    var sourceNodes = xElement.Elements("source").FirstOrDefault(s => (string)s.Attribute("name") == "System.ServiceModel.MessageLogging");
                    if (sourceNodes == null)
                    {
                        sourceNodes = new XElement("source");
                        xElement.Add(sourceNodes);
                    }
                    // Emptying the source's content removes old listeners, so each call writes
                    // exactly the two below.
                    sourceNodes.Value = "";
                    if (sourceNodes != null)
                    {
                        sourceNodes.SetAttributeValue("name", "System.ServiceModel.MessageLogging");

                        sourceNodes.SetAttributeValue("switchValue", traceLevel);

                        // SetElementValue finds or creates one child by name, so it cannot make
                        // two add siblings; the second is created as "addfake" and renamed when
                        // the text is returned.
                        sourceNodes.SetElementValue("listeners", "");
                        var listeners = sourceNodes.Element("listeners");

                        if (listeners != null)
                        {
                            listeners.SetElementValue("add", "");
                            listeners.SetElementValue("addfake", "");
                            var listenersAdd = listeners.Element("add");

                            if (listenersAdd != null)
                            {
                                listenersAdd.SetAttributeValue("name", name);
                            }

                            var listenersAddFake = listeners.Element("addfake");
                            if (listenersAddFake != null)
                            {
                                // The second listener is the default trace listener, given an
                                // empty filter element with an empty type attribute.
                                listenersAddFake.SetAttributeValue("name", "Default");

                                listenersAddFake.SetAttributeValue("type", "System.Diagnostics.DefaultTraceListener");

                                listenersAddFake.SetElementValue("filter", "");

                                var filterNode = listenersAddFake.Element("filter");
                                if (filterNode != null)
                                {
                                    filterNode.SetAttributeValue("type", "");
                                }
                            }
                        }
                    }
                }

                if (!diagnosticsNode.ToString().Contains("<sharedListeners"))
                {
                    diagnosticsNode.Add(new XElement("sharedListeners"));
                }

                var sharedListenersNode = diagnosticsNode.Element("sharedListeners");

                if (sharedListenersNode != null)
                {
                    // Finds or creates the first add element in sharedListeners and overwrites its
                    // attributes, so only that first shared listener is redefined.
                    sharedListenersNode.SetElementValue("add", "");
                    var sharedListenersNodeAdd = sharedListenersNode.Element("add");

                    if (sharedListenersNodeAdd != null)
                    {
                        sharedListenersNodeAdd.SetAttributeValue("name", name);

                        // The shared listener's type is a fixed type and assembly name; its trace
                        // output includes timestamps.
                        sharedListenersNodeAdd.SetAttributeValue("type", "SeldeVan.Baf.Utility.Tracing.WcfTraceListener, SeldeVan.Baf.Utility");

                        sharedListenersNodeAdd.SetAttributeValue("traceOutputOptions", "Timestamp");
                    }
                }
            }

            // Each system.serviceModel gets a diagnostics child if it lacks one; a config without
            // system.serviceModel gets no message-logging settings.
            var elementsList = xConfigDoc.Elements("system.serviceModel").ToList();
            foreach (var xElement in elementsList)
            {
                if (xElement.Element("diagnostics") == null)
                {
                    xElement.Add(new XElement("diagnostics"));
                }
                var diagnosticsList = xElement.Element("diagnostics");

                // An existing messageLogging element only gets logEntireMessage set to true, and
                // the loop then stops at the break, leaving any later system.serviceModel elements
                // unvisited.
                if (diagnosticsList != null && diagnosticsList.Element("messageLogging") != null)
                {
                    diagnosticsList.Element("messageLogging").SetAttributeValue("logEntireMessage", true);
                }

                if (diagnosticsList == null || diagnosticsList.Element("messageLogging") != null)
                {
                    break;
                }

                // A new messageLogging element gets full defaults: entire messages at service and
                // transport level, malformed messages not logged, at most 10000 messages of up to
                // 1000000 bytes each.
                diagnosticsList.Add(new XElement("messageLogging"));

                var messageLogging = diagnosticsList.Element("messageLogging");
                if (messageLogging != null)
                {
                    messageLogging.SetAttributeValue("logEntireMessage", true);

                    messageLogging.SetAttributeValue("logMalformedMessages", false);

                    messageLogging.SetAttributeValue("logMessagesAtServiceLevel", true);

                    messageLogging.SetAttributeValue("logMessagesAtTransportLevel", true);

                    messageLogging.SetAttributeValue("maxMessagesToLog", "10000");

                    messageLogging.SetAttributeValue("maxSizeOfMessageToLog", "1000000");
                }
            }
            return xConfigDoc.ToString().Replace("addfake", "add");
        }

        /// <summary>
        /// Logging counts as enabled only if some add under any source's listeners has the name in
        /// its XML. The value then comes from the first MessageLogging source that has a
        /// switchValue attribute, even if the listener sits under a different source.
        /// </summary>
        private static string GetWcfLoggingEnable(string configText, string name)
        {
            var xConfigDoc = XElement.Parse(configText);
            var listenNodes = xConfigDoc.Elements("system.diagnostics")
                .ToList().Elements("sources").ToList().Elements("source").ToList().Elements("listeners")
                .ToList().Elements("add").ToList();

            if (listenNodes.Any(item => item.ToString().Contains(name)))
            {
                foreach (var attribute in from source in xConfigDoc.Elements("system.diagnostics")
                                                               .ToList().Elements("sources").ToList().Elements("source").ToList()
                                                               let xAttribute = source.Attribute("name")
                                                               where xAttribute != null && xAttribute.Value
                                                               .Equals("System.ServiceModel.MessageLogging")
                                                                                                      select source.Attribute("switchValue") into attribute where attribute != null select attribute)
                {
                    return attribute.Value;
                }
            }
            // Returned when no listener matches or no MessageLogging source has a switchValue, so
            // callers see logging as off.
            return "off";
        }
    }
}
