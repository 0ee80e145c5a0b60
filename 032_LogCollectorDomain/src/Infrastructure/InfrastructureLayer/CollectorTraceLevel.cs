/*
 * Rewrites a logger configuration file so that each configured service component gets the appender
 * references and level that match its log level, and sets file size and rollover count on named
 * appenders. Save reads the file found through the first service config's path and edits the
 * parsed XML in memory. It rewrites the matching logger elements first, then the appender
 * elements. It can then make a ".bak" backup through the IO abstraction, and only then writes the
 * whole document back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class CollectorTraceLevel : ICollectorTraceLevel
    {
        private readonly ICollectorIO _collectorIo;
        private readonly IEnumerable<ServiceConfig> _serviceConfigs;
        /// <summary>
        /// When true, Save asks the IO layer for a ".bak" backup of the config file before
        /// overwriting it.
        /// </summary>
        private readonly bool _backup;
        private readonly IEnumerable<AppenderConfig> _appenderConfigs;

        public CollectorTraceLevel(ICollectorIO collectorIo, IEnumerable<ServiceConfig> serviceConfigs, IEnumerable<AppenderConfig> appenderConfigs, bool backup)
        {
            _collectorIo = collectorIo;
            _serviceConfigs = serviceConfigs;
            _backup = backup;
            _appenderConfigs = appenderConfigs;
        }

        public void Save()
        {
            // Every service config is applied to this one file, the path of the first config with
            // environment variables such as %ProgramData% expanded; First throws if no service
            // configs were given.
            var path = Environment.ExpandEnvironmentVariables(_serviceConfigs.First().ConfigPath);
            var configText = _collectorIo.ReadAllText(path);
            var xConfigDoc = XElement.Parse(configText);
            
            foreach (var serviceConfig in _serviceConfigs)
            {
                // Picks the first top-level logger whose name attribute equals the component; a
                // component with no such logger is skipped and leaves the file unchanged for it.
                var appenderRefChildren = xConfigDoc.Elements("logger").Where(element => element.Attribute("name").Value == serviceConfig.Component).FirstOrDefault();
                if (appenderRefChildren != null)
                {
                    // Clears every existing child of the logger, old appender-refs and level
                    // alike, so each Save rebuilds the logger from scratch instead of appending
                    // duplicates.
                    appenderRefChildren.Descendants().Remove();

                    var levels = string.Empty;
                    XElement appenderRef;
                    // Maps the domain log level to a level value plus appender-refs: Debug uses
                    // the debug rolling file and standard appenders, Default and any other value
                    // use the buffering forwarder and standard appenders, StandardOnly uses only
                    // the standard appender at Info, and Off adds no appender at all.
                    switch (serviceConfig.LogLevel)
                    {
                        case LogLevel.Debug:
                            levels = "Debug";
                            appenderRef = AddAppender("RollingFileDebugAppender");
                            appenderRefChildren.Add(appenderRef);
                            appenderRef = AddAppender("StandardLogAppender");
                            appenderRefChildren.Add(appenderRef);
                            break;
                        case LogLevel.Default:
                            levels = "Debug";
                            appenderRef = AddAppender("BufferingForwardingAppender");
                            appenderRefChildren.Add(appenderRef);
                            appenderRef = AddAppender("StandardLogAppender");
                            appenderRefChildren.Add(appenderRef);
                            break;
                        case LogLevel.Off:
                            levels = "Off";
                            break;
                        case LogLevel.StandardOnly:
                            levels = "Info";
                            appenderRef = AddAppender("StandardLogAppender");
                            appenderRefChildren.Add(appenderRef);
                            break;
                        default:
                            levels = "Debug";
                            appenderRef = AddAppender("BufferingForwardingAppender");
                            appenderRefChildren.Add(appenderRef);
                            appenderRef = AddAppender("StandardLogAppender");
                            appenderRefChildren.Add(appenderRef);
                            break;
                    }
                    // The level element is appended after the appender-refs in every case, so an
                    // Off logger ends up holding only a level with value "Off".
                    var loggerLevel = new XElement("level");
                    loggerLevel.SetAttributeValue("value", levels);
                    appenderRefChildren.Add(loggerLevel);
                }
            }
            // Appender settings are applied to the same in-memory document after all loggers, so a
            // single write saves both kinds of change.
            SaveAppenderConfigs(xConfigDoc);

            if (_backup)
            {
                // The backup is made before the write below, so it holds the file as it was before
                // this Save.
                CreateBkpFiles(path);
            }

            _collectorIo.WriteAllText(path, xConfigDoc.ToString());
        }

        private XElement AddAppender(string appenderName)
        {
            var appendRef =  new XElement("appender-ref");
            appendRef.SetAttributeValue("ref", appenderName);
            return appendRef;
        }

        private void SaveAppenderConfigs(XElement xmlConfig)
        {
            foreach (var appenderConfig in _appenderConfigs)
            {
                SaveAppenderConfig(xmlConfig, appenderConfig);
            }
        }

        private void SaveAppenderConfig(XElement xmlConfig, AppenderConfig appenderConfig)
        {
            // Selects top-level appender elements by exact name; the cast to string yields null
            // for a missing name attribute, so such appenders never match.
            var appenderNodes = xmlConfig.Elements("appender").Where(el => (string)el.Attribute("name") == appenderConfig.AppenderName);

            foreach (var xElement in appenderNodes)
            {
                var maximumFileSize = xElement.Element("maximumFileSize");
                if (maximumFileSize != null)
                {
                    // The size is written with an MB suffix, so a FileSize of 10 becomes "10MB";
                    // appenders without a maximumFileSize child are left alone.
                    maximumFileSize.Attribute("value").Value = appenderConfig.FileSize + "MB";
                }
            }

            foreach (var xElement in appenderNodes)
            {
                var maxSizeRollBackups = xElement.Element("maxSizeRollBackups");
                // The backup count is one less than the requested number of files, the current log
                // plus its backups: NumberFiles "5" becomes "4".
                if (maxSizeRollBackups != null) maxSizeRollBackups.Attribute("value").Value = (Convert.ToInt32(appenderConfig.NumberFiles) - 1).ToString();
            }
        }

        private void CreateBkpFiles(string path)
        {
            _collectorIo.CreateBkpFiles(path, ".bak");
        }
    }
}
