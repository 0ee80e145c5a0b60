/*
 * Reads log4net-style XML config files through ICollectorIO and turns them into domain values.
 * Each logger, apart from two excluded names, becomes a ServiceConfig whose LogLevel comes from
 * the appender-ref names it lists. Three fixed appender names become AppenderConfig records that
 * hold the digits of their size and backup settings. Every public read re-reads and re-parses the
 * file, so nothing is cached between calls. The class can also rewrite an applicationSettings
 * TraceLevel value in config text and gather .config files under a root directory, sorted by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class ConfigFile : IConfigFile
    {
        private readonly ICollectorIO collectorIo;
        private readonly string techToolPath;

        public ConfigFile(ICollectorIO collectorIo, string techToolPath)
        {
            this.collectorIo = collectorIo;
            this.techToolPath = techToolPath;
        }

        /// <summary>
        /// Builds one entry per qualifying logger across all files, in input order, in a single
        /// list. A file that fails to parse aborts the whole call, so entries from earlier files
        /// are lost with it.
        /// </summary>
        public IList<ServiceConfig> ReturnConfig(List<string> configList)
        {
            IList<ServiceConfig> serviceConfig = new List<ServiceConfig>();

            foreach (var configFullPath in configList)
            {
                // The read sits outside the try, so an I/O failure surfaces as it is rather than
                // wrapped in the XmlException below.
                string configText = collectorIo.ReadAllText(configFullPath);
                try
                {
                    XElement log4NetConfigText = XElement.Parse(configText);

                    // Only loggers directly under the root element are seen; nested ones are
                    // ignored.
                    List<XElement> loggerConfigs = log4NetConfigText.Elements("logger").ToList();
                    foreach (XElement loggerConfig in loggerConfigs)
                    {
                        // A logger without a name attribute throws here and is reported through
                        // the catch as a parse failure of the whole file.
                        if (!loggerConfig.Attribute("name").Value.Equals("EnvironmentLog") && !loggerConfig.Attribute("name").Value.Equals("APCIPlusModule"))
                        {
                            LogLevel logLevel = GetLogLevel(
                                loggerConfig.Elements("appender-ref").Select(elem => elem.Attribute("ref").Value).ToList());

                            serviceConfig.Add(new ServiceConfig
                            {
                                Component = loggerConfig.Attribute("name").Value,
                                LogLevel = logLevel,
                                ConfigPath = configFullPath
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Caps the quoted content at 512 characters: a 600-character file is reported
                    // as its first 512 characters followed by "...". The null guard covers a
                    // reader that returned null.
                    string fileContent = configText ?? string.Empty;
                    if (fileContent.Length > 512)
                    {
                        fileContent = fileContent.Substring(0, 512) + "...";
                    }

                    string exceptionMessage = string.Format("Failed to parse '{0}'. [File Content='{1}']", configFullPath, fileContent);
                    throw new XmlException(exceptionMessage, ex);
                }
            }

            return serviceConfig;
        }

        /// <summary>
        /// Always yields exactly three configs, one per fixed appender name in this order, even if
        /// the file defines none of them; missing ones get the "5" fallbacks.
        /// </summary>
        public IEnumerable<AppenderConfig> GetAppenderConfigs(string configPath)
        {
            IList<AppenderConfig> appendersList = new List<AppenderConfig>();
            var appenders = new List<string> { "RollingFileFlightRecorderAppender", "RollingFileDebugAppender", "StandardLogAppender" };
            foreach (var appender in appenders)
            {
                appendersList.Add(AddAppenderConfig(configPath, appender));
            }

            return appendersList;
        }

        private AppenderConfig AddAppenderConfig(string configPath, string appenderName)
        {
            return new AppenderConfig()
            {
                AppenderName = appenderName,
                FileSize = GetFileSize(configPath, appenderName),
                NumberFiles = GetNumberFiles(configPath, appenderName)
            };
        }

        /// <summary>
        /// Returns the first run of digits in the first matching appender's maximumFileSize value,
        /// so "10MB" gives "10" and "1.5MB" gives "1", and any unit is dropped. If no appender with
        /// that name has the element, "5" is returned.
        /// </summary>
        public string GetFileSize(string configPath, string appenderName)
        {
            var config = collectorIo.ReadAllText(configPath);
            XElement log4NetConfig = XElement.Parse(config);
            var appenders = log4NetConfig.Elements("appender").Where(el => (string)el.Attribute("name") == appenderName);
            foreach (var appender in appenders)
            {
                var value = appender.Element("maximumFileSize");
                if (value != null)
                {
                    var maxFileSizeValue = value.Attribute("value").Value;
                    return Regex.Match(maxFileSizeValue, @"\d+").Value;
                }
            }

            return "5";
        }

        /// <summary>
        /// Uses the same lookup as GetFileSize but on maxSizeRollBackups, and adds one to the
        /// count: a value of "9" returns "10". A value with no digits leaves an empty match, which
        /// Convert.ToInt32 rejects with a FormatException.
        /// </summary>
        public string GetNumberFiles(string configPath, string appenderName)
        {
            var config = collectorIo.ReadAllText(configPath);
            XElement log4NetConfig = XElement.Parse(config);
            var appenders = log4NetConfig.Elements("appender").Where(el => (string)el.Attribute("name") == appenderName);
            foreach (var appender in appenders)
            {
                var value = appender.Element("maxSizeRollBackups");
                if (value != null)
                {
                    var maxSizeRollBackupsValue = Regex.Match(value.Attribute("value").Value, @"\d+").Value;
                    int intnumberFiles = Convert.ToInt32(maxSizeRollBackupsValue) + 1;

                    return intnumberFiles.ToString();
                }
            }

            return "5";
        }


        /// <summary>
        /// Collects the *.config files at the top of techToolPath, plus every *.config at any depth
        /// in each subdirectory except one named exactly "GX" (case-sensitive). It then sorts by
        /// file name only, using ordinal comparison. Files with the same name from different
        /// folders end up next to each other, in no guaranteed order.
        /// </summary>
        private IEnumerable<FileInfo> GetConfigFiles()
        {
            var techToolDirectory = new DirectoryInfo(techToolPath);
            var subDirectories = techToolDirectory.GetDirectories();
            var configFiles = new List<FileInfo>();

            configFiles.AddRange(techToolDirectory.GetFiles("*.config", SearchOption.TopDirectoryOnly).ToList());
            foreach (var directory in subDirectories)
            {
                if (!directory.Name.Equals("GX"))
                {
                    var subDirectory = new DirectoryInfo(Path.Combine(techToolPath, directory.Name));
                    configFiles.AddRange(subDirectory.GetFiles("*.config", SearchOption.AllDirectories).ToList());
                }
            }

            configFiles.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));

            return configFiles;
        }

        /// <summary>
        /// Sets the value element of every TraceLevel setting, in any section inside
        /// applicationSettings, to traceLevel. If none exists, a new String setting is appended to
        /// each section; LINQ to XML copies an element that already has a parent, so each section
        /// gets its own copy. Text without applicationSettings comes back unchanged; otherwise the
        /// tree's text is returned, so the formatting may differ even when nothing was added.
        /// </summary>
        internal static string AddApplicationSettingsValue(string configText, string traceLevel)
        {
            var isUpdated = false;

            if (traceLevel == null)
            {
                throw new ArgumentNullException("traceLevel");
            }

            var config = XElement.Parse(configText);
            if (config.Element("applicationSettings") == null)
            {
                return configText;
            }

            var elementTraceLevel = config.Elements("applicationSettings")
                .ToList().SelectMany(
                    applicationSetting => applicationSetting.Elements(),
                    (applicationSetting, serviceNameSettings) => new { applicationSetting, serviceNameSettings })
                .SelectMany(a => a.serviceNameSettings.Elements("setting")
                    .ToList(), (a, settings) => new { a, settings })
                .Select(a => new { a, name = a.settings.Attribute("name") })
                .Where(a => a.name != null && a.name.Value.Equals("TraceLevel"))
                .Select(a => a.a.settings.Element("value"))
                .Where(value => value != null)
                .Where(value => value != null)
                .Where(elementTraceLevel => elementTraceLevel != null);

            foreach (var element in elementTraceLevel)
            {
                isUpdated = true;

                element.Value = traceLevel;
            }

            if (!isUpdated)
            {
                var setting = new XElement("setting");
                setting.SetAttributeValue("name", "TraceLevel");
                setting.SetAttributeValue("serializeAs", "String");
                setting.SetElementValue("value", traceLevel);
                foreach (var element in config.Elements("applicationSettings").Elements())
                {
                    element.Add(setting);
                }
            }

            return config.ToString();
        }

        /// <summary>
        /// Joins the parent's name and the directory's name, so a directory c under b gives b and c
        /// combined. It gives just the name when there is no parent or the parent is called "Tech
        /// Tool".
        /// </summary>
        private static string CreateFullDirectoryName(DirectoryInfo directory)
        {
            if (directory.Parent != null && !directory.Parent.Name.Equals("Tech Tool"))
            {
                return Path.Combine(directory.Parent.Name, directory.Name);
            }

            return directory.Name;
        }

        /// <summary>
        /// Precedence when StandardLogAppender is present: BufferingForwardingAppender beats
        /// RollingFileDebugAppender. For example, [StandardLogAppender, RollingFileDebugAppender]
        /// gives Debug, adding BufferingForwardingAppender gives Default, and any list without
        /// StandardLogAppender is Off.
        /// </summary>
        private static LogLevel GetLogLevel(List<string> appenders)
        {
            if (appenders.Contains("StandardLogAppender"))
            {
                if (appenders.Contains("BufferingForwardingAppender"))
                {
                    return LogLevel.Default;
                }
                else if (appenders.Contains("RollingFileDebugAppender"))
                {
                    return LogLevel.Debug;
                }
                else
                {
                    return LogLevel.StandardOnly;
                }
            }
            else
            {
                return LogLevel.Off;
            }
        }
    }
}
