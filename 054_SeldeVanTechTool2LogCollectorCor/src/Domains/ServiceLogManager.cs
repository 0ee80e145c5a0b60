using System;
using System.Collections.ObjectModel;
using System.Linq;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using SeldeVan.TechTool2.LogCollector.Core.Helper;

namespace SeldeVan.TechTool2.LogCollector.Core.Domains
{
    /// <summary>
    /// All log settings of the Tech Tool, saved as XML in the log folder (Settings.ServiceConfigXml).
    /// </summary>
    [Serializable]
    public class ServiceLogManager
    {
        public delegate void PropertyValueChangeHandler(string propertyName);

        public ObservableCollection<ServiceConfig> ServiceConfigs { get; set; }

        public ObservableCollection<AppenderConfig> AppenderConfigs { get; set; }

        public ObservableCollection<ItemList> WcfLogLevel { get; set; }

        public string PreSetFullLevel { get; set; }

        public string LogCollectorVersion { get; set; }

        public bool LogGradeXEnable { get; set; }

        public bool LogTechToolEnable { get; set; }

        public bool LogApciEnable { get; set; }

        public bool LogInstallerEnable { get; set; }

        public bool IsSimulatorMode { get; set; }

        public bool HasChassisSeriesKdtfgs { get; set; }

        public bool CollectSystemInformation { get; set; }

        public bool BackupEnabled { get; set; }

        public bool LogEntireMessage { get; set; }

        public bool LogMalformedMessages { get; set; }

        public bool LogMessagesAtServiceLevel { get; set; }

        public bool LogMessagesAtTransportLevel { get; set; }

        public string MaxMessagesToLog { get; set; }

        public string MaxSizeOfMessageToLog { get; set; }

        /// <summary>
        /// Copies these settings into <paramref name="target"/>. When starting, the target takes these service configs;
        /// otherwise the target keeps its own service config objects (bound to the UI) and takes their levels.
        /// </summary>
        public void CopyTo(ServiceLogManager target, bool isStarting)
        {
            if (isStarting || target.ServiceConfigs == null || ServiceConfigs == null)
            {
                target.ServiceConfigs = ServiceConfigs;
            }
            else
            {
                foreach (var serviceConfig in target.ServiceConfigs)
                {
                    var saved = ServiceConfigs.FirstOrDefault(config => config.Component == serviceConfig.Component && config.ConfigPath == serviceConfig.ConfigPath);
                    if (saved != null)
                    {
                        serviceConfig.LogLevel = saved.LogLevel;
                        serviceConfig.HasChanged = false;
                    }
                }
            }

            target.AppenderConfigs = AppenderConfigs;
            target.WcfLogLevel = WcfLogLevel;
            target.PreSetFullLevel = PreSetFullLevel;
            target.LogCollectorVersion = LogCollectorVersion;
            target.LogGradeXEnable = LogGradeXEnable;
            target.LogTechToolEnable = LogTechToolEnable;
            target.LogApciEnable = LogApciEnable;
            target.LogInstallerEnable = LogInstallerEnable;
            target.IsSimulatorMode = IsSimulatorMode;
            target.HasChassisSeriesKdtfgs = HasChassisSeriesKdtfgs;
            target.CollectSystemInformation = CollectSystemInformation;
            target.BackupEnabled = BackupEnabled;
            target.LogEntireMessage = LogEntireMessage;
            target.LogMalformedMessages = LogMalformedMessages;
            target.LogMessagesAtServiceLevel = LogMessagesAtServiceLevel;
            target.LogMessagesAtTransportLevel = LogMessagesAtTransportLevel;
            target.MaxMessagesToLog = MaxMessagesToLog;
            target.MaxSizeOfMessageToLog = MaxSizeOfMessageToLog;
        }
    }

    /// <summary>
    /// One WCF trace level and whether it is on.
    /// </summary>
    [Serializable]
    public class ItemList
    {
        public LogLevelWcf Name { get; set; }

        public bool IsChecked { get; set; }
    }
}
