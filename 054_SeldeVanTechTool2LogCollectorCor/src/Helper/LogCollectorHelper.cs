/*
 * Gathers diagnostic logs, configuration files and WMI system data from the installed tool into
 * the ProgramData log folder, and reads or rewrites the logging settings in the tool's config
 * files. Every path is built once in static readonly fields from Settings.Default values and
 * special folders. All collectors, config readers and writers share one CollectorIo instance and
 * are created fresh per call. GetServiceConfigs gathers the current settings into a
 * ServiceLogManager and serializes it to ServiceConfigXml, which CleanUpAllLogFiles relies on.
 * Most methods catch every exception and pass it to LogMessageToFile instead of throwing, so
 * callers see defaults such as false or null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Xml;
using AutoMapper;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Infrastructure.InfrastructureLayer.Logger;
using LogCollectorDomain.Model.DomainLayer.Design;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using SeldeVan.TechTool2.LogCollector.Core.Configuration;
using SeldeVan.TechTool2.LogCollector.Core.Domains;
using SeldeVan.TechTool2.LogCollector.Core.Properties;

namespace SeldeVan.TechTool2.LogCollector.Core.Helper {

	/// <summary>
	/// Static facade over the collector classes: holds the shared paths and flags, and raises
	/// ReportStatus so a caller can show progress for long runs such as WriteSystemInformation and
	/// WriteEventViewer.
	/// </summary>
	public static class LogCollectorHelper {
		#region public event
		/// <summary>
		/// The identifier names the source of the report ("writer" or "systemInformation" in this
		/// class); progress is the overall percentage and detailedProgress the percentage within
		/// the current step.
		/// </summary>
		public delegate void Status(string identifier, string text, int progress, int detailedProgress);

		public static event Status ReportStatus;

		#endregion public event

		#region private event

		/// <summary>
		/// Raises ReportStatus only when a subscriber exists, so the long-running methods can
		/// report progress whether or not anyone listens.
		/// </summary>
		private static void CallReportStatus(string identifier, string text, int progress, int detailedProgress) {

			if (ReportStatus != null)
				ReportStatus(identifier, text, progress, detailedProgress);
		}

		/// <summary>
		/// Private so that subscribers can only be added through the ConfigurationChangeHandler
		/// setter, which also creates the file watcher.
		/// </summary>
		private static event CompletedEventHandler ConfigurationChanged;

		#endregion private event

		#region public field

		/// <summary>
		/// The Program Files folder is substituted into the configured format string; the fields
		/// below that combine TechToolPath depend on this value.
		/// </summary>
		public static readonly string TechToolPath = string.Format(Settings.Default.TechToolPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

		/// <summary>
		/// TechTool:    Path.Combine(string.Format(Settings.Default.TechToolPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)), @"Common\Configuration");
		/// </summary>
		public static readonly string TechToolConfiguration = Path.Combine(string.Format(Settings.Default.TechToolPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)), @"Common\Configuration");

		/// <summary>
		/// TechTool:    String.Format(Settings.Default.CommonFilesTechTool, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
		/// </summary>
		public static readonly string CommonFilesTechTool = string.Format(Settings.Default.CommonFilesTechTool, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

		/// <summary>
		/// Static initializers run in textual order, so any field built from another field
		/// (ProductServicePath from TechToolPath, ServiceConfigXml from LogPath, the log files from
		/// their folders) must stay below the field it uses.
		/// </summary>
		public static readonly string DiagnostiCommunicationPath = string.Format(Settings.Default.DiagnostiCommunicationPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

		public static readonly string FidoPath = string.Format(Settings.Default.FidoPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
		public static readonly string CluplPath = string.Format(Settings.Default.ClupPath, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
		/// <summary>
		/// The ProgramData configuration folder that holds the log config files and that the
		/// watcher in ConfigurationChangeHandler observes.
		/// </summary>
		public static readonly string ProgramDataTechToolConfigurationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Configuration";
		/// <summary>
		/// The common log folder: collected logs, the SysInfo output, the task list and the event
		/// viewer dump are all written under it.
		/// </summary>
		public static readonly string LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Logs";
		public static readonly string ProductProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Waf\\ProductProfile";
		public static readonly string ChassisSeriesKdtfgsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Waf\\ProductProfile\\ChassisSeriesKdftgs.xml";
		public static readonly string CompaniesChassisSeriesPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Waf\\ProductProfile\\CompaniesChassisSeries.xml";

		/// <summary>
		/// ALL USER TEMP
		///   ProgramData\Tech Tool\Logs\ServiceConfig.Xml
		///  TEMP
		///   ProgramData/Tech Tool/Logs
		/// </summary>
		public static readonly string ServiceConfigXml = Path.Combine(LogPath, Settings.Default.ServiceConfigXml);

		/// <summary>
		/// Old-style config path passed to VCadsApplication when logging is switched on or off.
		/// </summary>
		private static readonly string
			VCadsOldConfigFullPath = string.Format(Settings.Default.VCadsOldConfig, Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

		private static readonly string ProductServicePath = Path.Combine(TechToolPath, Settings.Default.ProductService);

		/// <summary>
		/// Joined by plain concatenation rather than Path.Combine, so any separators must already
		/// be part of the settings values.
		/// </summary>
		private static readonly string ApciPlusLogPath = TechToolPath + Settings.Default.ProductService + Settings.Default.ApciPlusLog;

		public static readonly string
			ClupConsolePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CLUP.Console";

		private static readonly string VCadsLogPathOld = Settings.Default.VCadsLogPathOld;
		private static readonly string VCadsLogVehicle = Settings.Default.VCadsLogVehicle;
		/// <summary>
		/// Full path of the vehicle log inside the old log folder; VCads receives it together with
		/// the folder and file name separately.
		/// </summary>
		private static readonly string VCadsLogVehicleFullPath = Path.Combine(VCadsLogPathOld, VCadsLogVehicle);
		private static readonly string VCadsLogMatrix = Settings.Default.VCadsLogMatrix;
		public static readonly string ServiceHostConfigFullPath = Path.Combine(TechToolPath, Settings.Default.ServiceHostConfig);
		/// <summary>
		/// The five *LogConfigFullPath fields in ProgramData are the files read by
		/// GetLogConfigFileList and rewritten by SaveAllConfigs and the Save… methods.
		/// </summary>
		public static readonly string ServiceHostLogConfigFullPath= Path.Combine(ProgramDataTechToolConfigurationPath, Settings.Default.ServiceHostServiceConfig);

		public static readonly string ServiceHostProcessLogConfigFullPath = Path.Combine(ProgramDataTechToolConfigurationPath,
			Settings.Default.ServiceHostProcessLogConfig);

		public static readonly string CoreUiCrashMessageLogConfigFullPath = Path.Combine(ProgramDataTechToolConfigurationPath,
			Settings.Default.CoreUiCrashMessageLogConfig);

		public static readonly string ReportingServiceUiLogConfigFullPath = Path.Combine(ProgramDataTechToolConfigurationPath,
			Settings.Default.ReportingServiceUiConfig);

		public static readonly string CoreUiLogConfigFullPath = Path.Combine(ProgramDataTechToolConfigurationPath, Settings.Default.CoreUiLogConfig);

		/// <summary>
		/// Config and executable paths under the install folder, as opposed to the log configs in
		/// ProgramData above.
		/// </summary>
		private static readonly string ReportingServiceUiFullPath = Path.Combine(TechToolPath, Settings.Default.ReportingServiceUiConfig);
		public static readonly string CoreUiConfigFullPath = Path.Combine(TechToolPath, Settings.Default.CoreUiAppConfig);
		private static readonly string CoreUiExeFullPath = Path.Combine(TechToolPath, Settings.Default.CoreUiExe);
		public static readonly string ServiceHostServiceExeFullPath = Path.Combine(TechToolPath, Settings.Default.ServiceHostServiceExe);
		public static readonly string ServiceHostProcessExeFullPath = Path.Combine(TechToolPath, Settings.Default.ServiceHostProcessExe);
		public static readonly string ServiceHostProcessConfigFullPath = Path.Combine(TechToolPath, Settings.Default.ServiceHostProcessAppConfig);
		private static readonly string GradeXFullPath = Path.Combine(TechToolPath, Settings.Default.GradeXPath);
		/// <summary>
		/// GradeX logging is switched through this properties file, read by GetGradeXLogLevel and
		/// written by SetGradeXLogLevel.
		/// </summary>
		private static readonly string GradeXLogPath = Path.Combine(GradeXFullPath, "log4j.properties");
		private static readonly string ServiceHostServiceLog = Path.Combine(LogPath, Settings.Default.ServiceHostServiceLogName);
		public static readonly string CommunicationSvclog = Path.Combine(LogPath, Settings.Default.CommunicationSvclogName);
		public static readonly string CommunicationSvclog2 = Path.Combine(LogPath, Settings.Default.CommunicationSvclogName2);
		private static readonly string CoreUiLog = Path.Combine(LogPath, Settings.Default.CoreUiLogName);
		private static readonly string ReportingServiceUiLog = Path.Combine(LogPath, Settings.Default.ReportingServiceUiLogName);

		/// <summary>
		///     TEMP
		///     C:/temp
		/// </summary>
		public const string PathTemp = @"c:\Temp";

		/// <summary>
		/// File name handed to the GradeX collector, which looks for it under TechToolPath.
		/// </summary>
		private const string GradeXLogName = "SPX_GRADEX.log";

		/// <summary>
		/// The three lines and module name are handed together to ApciPlusApplication in
		/// SetApciLog; the second line points the log output at APCILog.txt in LogPath.
		/// </summary>
		private const string ApciLogFirstLine = "[APCI]";
		private static readonly string ApciLogSecondLine = "XA145=" + Path.Combine(LogPath, "APCILog.txt");
		private const string ApciLogThirdLine = "XA145O=255";
		private const string ApciModuleLogName = "APCIPlusModule";
		/// <summary>
		/// Windows folder from the SystemRoot variable; vsp.ini inside it is the file whose
		/// presence GetApciLogEnable reports.
		/// </summary>
		private static readonly string WindowsPath = Environment.GetEnvironmentVariable("SystemRoot");
		private static readonly string VspIniFullPath = Path.Combine(WindowsPath, "vsp.ini");
		private static readonly string FidoLog = Path.Combine(FidoPath, Settings.Default.FidoLogName);
		private static readonly string ClupLog = Path.Combine(CluplPath, Settings.Default.ClupLogName);
		private static readonly string DiagnostiCommunicationLog = Path.Combine(DiagnostiCommunicationPath, Settings.Default.DcdLogName);

		/// <summary>
		/// Used by the TechTool installer for storing temporary files and logs during installation.
		/// </summary>
		public static readonly string TechToolInstallerPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\TechToolInstaller";
		/// <summary>
		/// Used by the TechTool installer for storing temporary files and logs during installation.
		/// </summary>
		public static readonly string TechToolInstallerTempPath = Environment.GetEnvironmentVariable("TEMP");
		/// <summary>
		/// Used by the TechTool installer for storing temporary files and logs during installation.
		/// </summary>
		public static readonly string TechToolInstallerWinTempPath = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
		/// <summary>
		/// C:\ProgramData\Fido.Agent\Installer
		/// </summary>
		public static readonly string FidoAgentPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Fido.Agent\\Installer";
		/// <summary>
		/// C:\ProgramData\CLUP.Agent\Installer
		/// </summary>
		public static readonly string ClupAgentPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\CLUP.Agent\\Installer";
		/// <summary>
		/// C:\ProgramData\Tech Tool\Information\InstalledVersions
		/// </summary>
		public static readonly string InstalledVersionPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Tech Tool\\Information\\InstalledVersions";
		/// <summary>
		/// C:\ProgramData\ACTIA I+ME GmbH\VOCOM II\Log
		/// </summary>
		public static readonly string Vocom2LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\ACTIA I+ME GmbH\\VOCOM II\\Log";
		/// <summary>
		/// One shared IO instance used by every collector, reader and writer created in this class.
		/// </summary>
		public static readonly ICollectorIO CollectorIo = Singleton<CollectorIO>.Instance;
		public static readonly ICollectorXmlSerializer<ServiceLogManager> CollectorXmlSerializer = Singleton<CollectorXmlSerializer<ServiceLogManager>>.Instance;
		/// <summary>
		/// Created once when the class is initialized and reused by HasChassisSeriesKdftgsTT and
		/// SetChassisSeriesKdftgs, unlike CompaniesChassis, which SetCompaniesChassisSeries also
		/// creates fresh on each call.
		/// </summary>
		private static readonly IChassisSeries ChassisSeries = new ChassisSeries(CollectorIo, ChassisSeriesKdtfgsPath);
		private static readonly ICompaniesChassis CompanyChassisSeries = new CompaniesChassis(CompaniesChassisSeriesPath);

		/// <summary>
		/// GUI waits 2 minutes for the services to stop.
		/// </summary>
		private static readonly TimeSpan TimeSpan = new TimeSpan(0, 2, 0);

		/// <summary>
		/// Marks whether the backup of the TechTool files should run or not.
		/// </summary>
		public static bool BackupEnabled = false;

		/// <summary>
		/// Marks whether the communication service has already been stopped.
		///  If the communication service has beenstopped, we will not try to restart it again.
		/// </summary>
		public static bool IsServiceStopped = false;

		/// <summary>
		/// Created lazily by the ConfigurationChangeHandler setter and released by Dispose.
		/// </summary>
		private static FileSystemWatcher watcher;
		#endregion public field

		#region private method

		/// <summary>
		/// Builds a GradeXLogLevel over the properties file and turns logging on or off; any
		/// failure is logged and otherwise ignored.
		/// </summary>
		public static void SetGradeXLogLevel(bool logOn) {
			try {
				IGradeXLogLevel gradeXLogLevel = new GradeXLogLevel(
					CollectorIo,
					GradeXLogPath);

				if (logOn)
					gradeXLogLevel.EnableLog();
				else
					gradeXLogLevel.DisableLog();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.SetGradeXLogLevel", ex);
			}
		}

		/// <summary>
		/// Returns false both when logging is off and when the properties file cannot be read, so
		/// the two cases look the same to GetServiceConfigs.
		/// </summary>
		private static bool GetGradeXLogLevel() {
			try {
				IGradeXLogLevel gradeXLogLevel = new GradeXLogLevel(
					CollectorIo,
					GradeXLogPath);

				return gradeXLogLevel.IsLogOn();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetGradeXLogLevel", ex);
			}
			return false;
		}

		/// <summary>
		/// Maps the UI items to WcfItemList with the shared AutoMapper configuration and writes
		/// them into the config at path; the mapping must exist in AutoMapperConfiguration or the
		/// call fails and is only logged.
		/// </summary>
		public static void SetWcfTraceLevel(ObservableCollection<ItemList> traceLevelList, string path) {

			try {
				IMapper mapper = AutoMapperConfiguration.Mapper;

				IList<WcfItemList> wcfItemList = mapper.Map<IList<ItemList>, IList<WcfItemList>>(traceLevelList);

				IWcfTraceLevel wcfTraceLevel = new WcfTraceLevel(CollectorIo, wcfItemList, path);
				wcfTraceLevel.SetTraceLevel();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.SetWcfTraceLevel", ex);
			}
		}

		/// <summary>
		/// Write-only property: only the first assignment creates the watcher and subscribes the
		/// handler, and any later assignment is ignored because watcher is no longer null.
		/// </summary>
		public static CompletedEventHandler ConfigurationChangeHandler {
			set {
				if (watcher == null) {
					// Watches *.xml files directly in the ProgramData configuration folder for
					// writes, size changes and creation.
					watcher = new FileSystemWatcher(ProgramDataTechToolConfigurationPath + "\\", "*.xml") {
						NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size | NotifyFilters.CreationTime,
						EnableRaisingEvents = true
					};
					watcher.Changed += watcher_Changed;
					// Created and Changed go to the same handler, so a new config file triggers
					// the same reload as an edited one.
					watcher.Created += watcher_Changed;

					ConfigurationChanged += value;
				}
			}
		}


		/// <summary>
		/// Expects ConfigurationChangeHandler to have been set first, since that setter is the only
		/// place the watcher is created; raising events is turned off before the watcher is
		/// released.
		/// </summary>
		public static void Dispose() {
			watcher.EnableRaisingEvents = false;
			watcher.Dispose();
		}

		/// <summary>
		/// Forwards every file event to the subscribers with null sender and args; subscribers
		/// learn only that something changed, not which file.
		/// </summary>
		private static void watcher_Changed(object sender, FileSystemEventArgs e) {

			if (ConfigurationChanged != null)
				ConfigurationChanged(null, null);
		}

		/// <summary>
		/// The five log config files read by both GetComponentConfigs and GetServiceConfigs;
		/// SaveAllConfigs writes back to the same five names.
		/// </summary>
		private static List<string> GetLogConfigFileList() {
			return new List<string>() {
				ServiceHostLogConfigFullPath,
				CoreUiLogConfigFullPath,
				ServiceHostProcessLogConfigFullPath,
				ReportingServiceUiLogConfigFullPath,
				CoreUiCrashMessageLogConfigFullPath
			};
		}

		/// <summary>
		/// Same read and mapping as the start of GetServiceConfigs, but with no try/catch, so a
		/// read or mapping failure reaches the caller.
		/// </summary>
		public static ObservableCollection<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig> GetComponentConfigs() {
			IConfigFile configFile = new ConfigFile(CollectorIo, TechToolPath);
			IList<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig> serviceConfigs = configFile.ReturnConfig(GetLogConfigFileList());

			IMapper mapper = AutoMapperConfiguration.Mapper;
			ObservableCollection<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig> returnList = mapper.Map<IList<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig>, ObservableCollection<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig>>(serviceConfigs);
			return returnList;
		}

		/// <summary>
		/// Builds the full settings snapshot, writes it to ServiceConfigXml and returns it; on any
		/// failure it logs and returns an empty ServiceLogManager without writing the file.
		/// </summary>
		public static ServiceLogManager GetServiceConfigs(bool forceLoading) {

			try {
				IConfigFile configFile = new ConfigFile(CollectorIo, TechToolPath);
				IList<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig> serviceConfigs = configFile.ReturnConfig(GetLogConfigFileList());

				IMapper mapper = AutoMapperConfiguration.Mapper;
				ObservableCollection<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig> returnList = mapper.Map<IList<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig>, ObservableCollection<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig>>(serviceConfigs);

				//AppenderConfig
				ObservableCollection<AppenderConfig> appenderConfig = new ObservableCollection<AppenderConfig>(configFile.GetAppenderConfigs(CoreUiLogConfigFullPath));


				// LogGradeXEnable, LogTechToolEnable and LogApciEnable are set here from the live
				// files, but the assignments further down replace them with the values stored in
				// Configuration.xml.
				ServiceLogManager serviceManager = new ServiceLogManager {
					ServiceConfigs = returnList,
					LogGradeXEnable = GetGradeXLogLevel(),
					LogTechToolEnable = GetTechToolVcadsLogEnable(),
					LogApciEnable = GetApciLogEnable(),
					LogCollectorVersion = string.Empty,
					AppenderConfigs = appenderConfig
				};

				// Returns Set All value for the configs
				serviceManager.PreSetFullLevel = string.Empty;
				// Collapses the per-service levels into one value: e.g. Debug, Debug, Off gives
				// "Debug" after the first two and then "Advanced" at Off, where the loop stops;
				// all equal gives that level, and an empty list leaves the empty string.
				foreach (SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig item in serviceManager.ServiceConfigs) {
					if (string.IsNullOrEmpty(serviceManager.PreSetFullLevel))
						serviceManager.PreSetFullLevel = TranslateLogLevel(item.LogLevel);
					else if (TranslateLogLevel(item.LogLevel) != serviceManager.PreSetFullLevel) {
						serviceManager.PreSetFullLevel = LogLevelFullEnum.Advanced.ToString();
						break;
					}
				}

				// Copies the WCF message-logging settings into the manager; if that read fails the
				// fields keep their defaults and the rest still runs.
				GetDiagnostics(serviceManager);

				// Null when the trace read fails, since GetWcfTraceLevel returns null after
				// logging.
				serviceManager.WcfLogLevel = GetWcfTraceLevel();

				serviceManager.IsSimulatorMode = GetSimulatorMode();

				serviceManager.HasChassisSeriesKdtfgs = HasChassisSeriesKdftgsTT();

				serviceManager.CollectSystemInformation = GetCollectSystemInfoEnabled();

				serviceManager.BackupEnabled = GetBackupEnabled();

				// From here on, the enable flags come from Configuration.xml in LogPath through
				// GetNodesInnerText.
				serviceManager.LogApciEnable = GetLogApciEnabled();

				serviceManager.LogGradeXEnable = GetLogGradeXEnabled();

				serviceManager.LogTechToolEnable = GetLogTechToolEnabled();

				serviceManager.LogInstallerEnable = GetLogInstallerEnable();

				// Persists the snapshot so later steps such as CleanUpAllLogFiles can read it from
				// ServiceConfigXml.
				CollectorXmlSerializer.Serialize(serviceManager, ServiceConfigXml);

				return serviceManager;

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetServiceConfigs", ex);
			}
			return new ServiceLogManager();
		}


	/// <summary>
	/// The flag is true only when the node text is "true" in any letter case; a missing file or
	/// node yields "false", so the result is false.
	/// </summary>
	private static bool GetCollectSystemInfoEnabled() {
		try
			{
			string innerText = GetNodesInnerText("CollectSystemInformation");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
		} catch {
			return false;
		}
	}

	/// <summary>
	/// Same rule as GetCollectSystemInfoEnabled, for the BackupEnabled node; the result goes into
	/// the snapshot, not into the static BackupEnabled field.
	/// </summary>
	private static bool GetBackupEnabled() {
		try
		{
			string innerText = GetNodesInnerText("BackupEnabled");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Reads the stored APCI flag from Configuration.xml, unlike GetApciLogEnable, which checks
	/// whether vsp.ini exists.
	/// </summary>
	private static bool GetLogApciEnabled() {
		try
		{
			string innerText = GetNodesInnerText("LogApciEnable");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Reads the stored GradeX flag, unlike GetGradeXLogLevel, which asks the properties file.
	/// </summary>
	private static bool GetLogGradeXEnabled() {
		try
		{
			string innerText = GetNodesInnerText("LogGradeXEnable");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Reads the stored flag, unlike GetTechToolVcadsLogEnable, which asks the two config files.
	/// </summary>
	private static bool GetLogTechToolEnabled() {
		try
		{
			string innerText = GetNodesInnerText("LogTechToolEnable");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
		}
		catch
		{
			return false;
		}
	}
		/// <summary>
		/// Loads Configuration.xml from LogPath and returns the text of the first
		/// /ServiceLogManager/nodeName element; when the file cannot be loaded or no element
		/// matches, the exception is caught and "false" is returned.
		/// </summary>
		private static string GetNodesInnerText(string nodeName) {
			try {
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(Path.Combine(LogPath, "Configuration.xml"));
				string node = string.Empty;
				XmlNodeList elementsByTagName = xmlDocument.SelectNodes("/ServiceLogManager/" + nodeName);
				if (elementsByTagName != null) {
					// When nothing matches, the list is empty and the indexer gives null, so
					// reading InnerText throws and lands in the catch.
					node = elementsByTagName[0].InnerText;
				}

				return node;
			}
			catch {
				return "false";
			}
		}

		/// <summary>
		///     This method returns the full log level to be used end-to-end by LC.
		/// </summary>
		/// <param name="level">service log level</param>
		/// <returns>LogLevelFull</returns>
		private static string TranslateLogLevel(LogLevel level) {
			// Debug, Default and Off map to the entry of the same name; every other level becomes
			// Advanced.
			switch (level) {
				case LogLevel.Debug:
					return LogLevelFullEnum.Debug.ToString();
				case LogLevel.Default:
					return LogLevelFullEnum.Default.ToString();
				case LogLevel.Off:
					return LogLevelFullEnum.Off.ToString();
				default:
					return LogLevelFullEnum.Advanced.ToString();
			}
		}

		/// <summary>
		/// True only when both the service host config and the UI config report logging enabled; a
		/// failure in either read gives false.
		/// </summary>
		public static bool GetTechToolVcadsLogEnable() {

			try {
				IBafServiceHost bafServiceHost = new BafServiceHost(CollectorIo, ServiceHostConfigFullPath, false);
				bool serviceEnable = bafServiceHost.IsEnable();

				IBafCoreUi bafCoreUi = new BafCoreUi(CollectorIo, CoreUiConfigFullPath, false);
				bool guiService = bafCoreUi.IsEnable();

				return guiService && serviceEnable;

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetTechToolVcadsLogEnable", ex);
			}
			return false;
		}

		/// <summary>
		/// Off when either config has logging disabled, On when at least one WCF trace item is
		/// checked, otherwise Default; a null trace list from a failed read makes the loop throw,
		/// which the catch turns into Off.
		/// </summary>
		public static LogLevelCe GetStatusLogCollectorCe() {
			try {
				IBafServiceHost bafServiceHost = new BafServiceHost(CollectorIo, ServiceHostConfigFullPath, false);
				bool serviceEnable = bafServiceHost.IsEnable();

				IBafCoreUi bafCoreUi = new BafCoreUi(CollectorIo, CoreUiConfigFullPath, false);
				bool guiService = bafCoreUi.IsEnable();
				if (!serviceEnable || !guiService)
					return LogLevelCe.Off;

				ObservableCollection<ItemList> logWcf = GetWcfTraceLevel();

				foreach (ItemList item in logWcf) {
					if (item.IsChecked)
						return LogLevelCe.On;
				}

				return LogLevelCe.Default;

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetTechToolVcadsLogEnable", ex);
			}
			return LogLevelCe.Off;
		}

		/// <summary>
		/// Reports APCI logging as on whenever vsp.ini exists in the Windows folder, whatever it
		/// contains.
		/// </summary>
		private static bool GetApciLogEnable() {
			return CollectorIo.CheckFileExists(VspIniFullPath);
		}

		/// <summary>
		/// Reads the trace items from the service host config and maps them to UI items; returns
		/// null after logging if the read or mapping fails.
		/// </summary>
		private static ObservableCollection<ItemList> GetWcfTraceLevel() {

			try {
				IMapper mapper = AutoMapperConfiguration.Mapper;
				IWcfTraceLevel wcfTraceLevel = new WcfTraceLevel(CollectorIo, ServiceHostConfigFullPath);

				IList<WcfItemList> wcfItemList = wcfTraceLevel.GetTraceLevel();

				ObservableCollection<ItemList> item = mapper.Map<IList<WcfItemList>, ObservableCollection<ItemList>>(wcfItemList);
				return item;

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetWcfTraceLevel", ex);
			}
			return null;
		}

		/// <summary>
		/// Fills the six message-logging fields of the given manager in place from the service host
		/// config.
		/// </summary>
		private static void GetDiagnostics(ServiceLogManager serviceLogManager) {
			try {
				IServiceDiagnostics serviceDiagnostics = new ServiceDiagnostics(CollectorIo, ServiceHostConfigFullPath);
				DiagnosticModel diagnosticModel = serviceDiagnostics.Get();

				serviceLogManager.LogEntireMessage = diagnosticModel.LogEntireMessage;
				serviceLogManager.LogMalformedMessages = diagnosticModel.LogMalformedMessages;
				serviceLogManager.LogMessagesAtServiceLevel = diagnosticModel.LogMessagesAtServiceLevel;
				serviceLogManager.LogMessagesAtTransportLevel = diagnosticModel.LogMessagesAtTransportLevel;
				serviceLogManager.MaxMessagesToLog = diagnosticModel.MaxMessagesToLog;
				serviceLogManager.MaxSizeOfMessageToLog = diagnosticModel.MaxSizeOfMessageToLog;

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetDiagnostics", ex);
			}
		}

		/// <summary>
		/// Maps the manager back to a DiagnosticModel and writes it to configPath, which may differ
		/// from the path GetDiagnostics reads.
		/// </summary>
		public static void SetDiagnostics(ServiceLogManager serviceLogManager, string configPath) {
			try {
				IMapper mapper = AutoMapperConfiguration.Mapper;

				DiagnosticModel diagnostics = mapper.Map<ServiceLogManager, DiagnosticModel>(serviceLogManager);

				IServiceDiagnostics serviceDiagnostics = new ServiceDiagnostics(CollectorIo, configPath);
				serviceDiagnostics.Set(diagnostics);

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.SetDiagnostics", ex);
			}
		}

		/// <summary>
		/// Same true-only-for-"true" rule as the other flag readers, for the LogInstallerEnable
		/// node.
		/// </summary>
		private static bool GetLogInstallerEnable() {

			try {
			string innerText = GetNodesInnerText("LogInstallerEnable");
			var returnBool = innerText.ToUpper().Equals("TRUE");
			return returnBool;
			} catch {
				return false;
			}
		}

		#endregion private method

		#region public method

		/// <summary>
		/// Each Copy…/Get… method below builds one collector over its source path and calls
		/// Execute; a failure is logged under the method's own name and the caller continues.
		/// </summary>
		public static void CopyVCadsLogsToLogPath() {
			try {
				ILogCollector vCadsLogCollector = new VCads(
					CollectorIo,
					VCadsLogVehicleFullPath,
					VCadsLogPathOld,
					Settings.Default.VCadsLogVehicle,
					VCadsLogMatrix);
				vCadsLogCollector.Execute();

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyVCadsLogsToLogPath", ex);
			}
		}

		/// <summary>
		/// The collector receives the product service folder, the log file name and the
		/// concatenated full path built at class initialization.
		/// </summary>
		public static void CopyApciPlusToLogPath() {
			try {
				ILogCollector apciPlusLogCollector = new ApciPlus(
					CollectorIo,
					ProductServicePath,
					Settings.Default.ApciPlusLog,
					ApciPlusLogPath);
				apciPlusLogCollector.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyApciPlusToLogPath", ex);
			}
		}

		public static void CopyGradeXToLogPath() {
			try {
				ILogCollector gradeXLogCollector = new GradeX(CollectorIo, TechToolPath, GradeXLogName);
				gradeXLogCollector.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyGradeXToLogPath", ex);
			}
		}

		/// <summary>
		/// Copies from the CLUP.Console folder in ProgramData.
		/// </summary>
		public static void CopyClupConsoleToLogPath() {
			try {
				ILogCollector clupConsoleLogCollector = new ClupConsole(CollectorIo, ClupConsolePath);
				clupConsoleLogCollector.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyClupConsoleToLogPath", ex);
			}
		}

		public static void CopyClupAgentToLogPath() {
			try {
				ILogCollector clupAgentLogCollector = new ClupAgent(CollectorIo, ClupAgentPath);
				clupAgentLogCollector.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyClupAgentToLogPath", ex);
			}
		}

		public static void CopyInstalledVersionsToLogPath()
		{
			try {
				ILogCollector installedVersions = new InstalledVersions(CollectorIo, InstalledVersionPath);
				installedVersions.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyInstalledVersionsToLogPath", ex);
			}
		}

		/// <summary>
		/// Copies from the Fido.Agent installer folder in ProgramData.
		/// </summary>
		public static void CopyFidoAgentToLogPath()
		{
			try {
				ILogCollector fidoAgentLogCollector = new FidoAgent(CollectorIo, FidoAgentPath);
				fidoAgentLogCollector.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyFidoAgentToLogPath", ex);
			}
		}

		/// <summary>
		/// Copy the "C:\ProgramData\TechToolInstaller" folder.
		/// </summary>
		public static void CopyTechToolInstallerToLogPath()
		{
			try {
				ILogCollector techToolInstaller = new TechToolInstaller(CollectorIo, TechToolInstallerPath);
				techToolInstaller.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyTechToolInstallerToLogPath", ex);
			}
		}

		/// <summary>
		/// Copy the  win\Temp folder.
		/// </summary>
		public static void CopyTechToolInstallerWinTempToLogPath() {
			try {
				ILogCollector techToolInstaller = new TechToolInstaller(CollectorIo, TechToolInstallerWinTempPath);
				techToolInstaller.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyTechToolInstallerWinTempToLogPath", ex);
			}
		}

		/// <summary>
		/// Copy the %userfolder%\AppData\Local\Temp folder.
		/// </summary>
		public static void CopyTechToolInstallerTempToLogPath() {
			try {
				ILogCollector techToolInstaller = new TechToolInstaller(CollectorIo, TechToolInstallerTempPath);
				techToolInstaller.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyTechToolInstallerToLogPath", ex);
			}
		}

		/// <summary>
		/// This operation requires ServiceConfigXml path already loaded.
		/// </summary>
		public static void CleanUpAllLogFiles() {
			try {
				ILogCollector allLogFiles = new AllLogFiles(CollectorIo, ServiceConfigXml);
				allLogFiles.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CleanUpAllLogFiles", ex);
			}
		}

		/// <summary>
		/// GetCommonFilesLogs, GetTechToolConfiguration and GetProductProfile all use the
		/// CommonFiles collector and differ only in the folder they start from.
		/// </summary>
		public static void GetCommonFilesLogs() {
			try {
				ILogCollector techToolcommonFilesLogPath = new CommonFiles(CollectorIo, CommonFilesTechTool);
				techToolcommonFilesLogPath.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetCommonFilesLogs", ex);
			}
		}

		public static void GetTechToolConfiguration() {
			try {
				ILogCollector techToolConfiguration = new CommonFiles(CollectorIo, TechToolConfiguration);
				techToolConfiguration.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetCommonFilesLogs", ex);
			}
		}

		public static void GetProductProfile() {
			try {
				ILogCollector techToolProductProfile = new CommonFiles(CollectorIo, ProductProfilePath);
				techToolProductProfile.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetCommonFilesLogs", ex);
			}
		}

		public static void GetTechToolFolderLogs() {
			try {
				ILogCollector techToolLogPath = new TechToolFolder(CollectorIo, TechToolPath);
				techToolLogPath.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetTechToolFolderLogs", ex);
			}
		}

		/// <summary>
		/// The collector gets the folder, the full log path, and the name of the text file it
		/// produces.
		/// </summary>
		public static void GetDiagnosticCommunicationLog() {
			try {
				ILogCollector diagnosticCommunication = new DiagnosticCommunication(
					CollectorIo,
					DiagnostiCommunicationPath,
					DiagnostiCommunicationLog,
					"LogDiagnosticCommunication.txt");
				diagnosticCommunication.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetDiagnosticCommunication", ex);
			}
		}

		public static void GetClupLog() {
			try {
				ILogCollector clupLog = new Clup(CollectorIo, CluplPath, ClupLog);
				clupLog.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetClupLog", ex);
			}
		}

		public static void GetFidoLog() {
			try {
				ILogCollector fidoLog = new Fido(CollectorIo, FidoPath, FidoLog);
				fidoLog.Execute();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetFidoLog", ex);
			}
		}

		/// <summary>
		/// Deletes unselected logs from temporary LC folder
		/// </summary>
		/// <param name="log">Identifies which folder should be deleted</param>
		public static void DeleteUnSelectedLogs(string log) {
			try {
				DirectoryInfo di = new DirectoryInfo(Path.Combine(LogPath, log));
				if (di.Exists) {
					di.GetFiles().ToList().ForEach(f => {
						f.Delete();
					});
					di.Delete(true);
				}
			} catch (Exception ex) {
				System.Diagnostics.Trace.Write("DeleteUnSelectedLogs: failed to delete Installer logs from log path", ex.Message);
			}
		}

		public static void CopyVocom2ToLogPath() {
			try {
				ILogCollector vocom2LogCollector = new Vocom2(CollectorIo, Vocom2LogPath);
				vocom2LogCollector.Execute();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.CopyVocom2ToLogPath", ex);
			}
		}

		/// <summary>
		/// Passes straight through to CollectorIo.Compress, adding only the logging of failures.
		/// </summary>
		public static void Compress(string path, string component) {

			try {
				CollectorIo.Compress(path, component);
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.Compress", ex);
			}
		}

		/// <summary>
		/// Has ProcessWriter write the process list into LogPath.
		/// </summary>
		public static void GetTaskList() {
			try {
				IProcessWriter processWriter = new ProcessWriter(CollectorIo, LogPath);
				processWriter.WriteToFile();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.GetTaskLIst", ex);
			}
		}

		/// <summary>
		/// Each call gets a new event log writer and subscribes its progress to ReportStatus before
		/// Write starts, so progress from the first entry is forwarded.
		/// </summary>
		public static void WriteEventViewer() {
			try {
				ILog eventViewProcess = FactoryLogger.GetEventViewerLog(LogPath);

				eventViewProcess.ReportStatus += writer_ReportStatus;

				eventViewProcess.Write();

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.WriteEventViewer -> Error at WriteEventViewer", ex);
			}
		}

		/// <summary>
		/// Forwards the writer's progress under the identifier "writer" with the detailed progress
		/// fixed at 0.
		/// </summary>
		static void writer_ReportStatus(string text, int progress) {
			CallReportStatus("writer", text, progress, 0);
		}

		/// <summary>
		/// Does nothing once IsServiceStopped is true; otherwise it starts the service with the
		/// two-minute timeout.
		/// </summary>
		public static void StartService(string serviceName) {
			try {

				if (IsServiceStopped)
					return;

				IWindowsService windowsService = new WindowsService(serviceName, TimeSpan);
				windowsService.Start();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.StartService", ex);
			}
		}

		/// <summary>
		/// Stops the named service with the same two-minute timeout; the outcome is not recorded in
		/// IsServiceStopped.
		/// </summary>
		public static void StopService(string serviceName) {
			try {
				IWindowsService windowsService = new WindowsService(serviceName, TimeSpan);
				windowsService.Stop();
			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.StopService", ex);
			}
		}

		/// <summary>
		/// Error sink for every method in this class; its own failures are swallowed so that
		/// logging an error can never raise a new one.
		/// </summary>
		public static void LogMessageToFile(string name, Exception ex) {

			try {
				ILog log = FactoryLogger.GetTextFileLog(name, ex);
				log.Write();
			} catch { }
		}

		/// <summary>
		/// Toggles simulator mode through the service host process executable path.
		/// </summary>
		public static void SetSimulatorMode(bool isSimulator) {
			try {
				ISimulatorMode simulatorMode = new SimulatorMode(ServiceHostProcessExeFullPath);
				if (isSimulator)
					simulatorMode.SetSimulatorOn();
				else
					simulatorMode.SetSimulatorOff();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SetSimulatorMode", ex);
			}
		}

		/// <summary>
		/// Returns false both when simulator mode is off and when reading it fails.
		/// </summary>
		public static bool GetSimulatorMode() {
			try {
				ISimulatorMode simulatorMode = new SimulatorMode(ServiceHostProcessExeFullPath);
				return simulatorMode.GetSimulatorMode();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.GetSimulatorMode", ex);
				return false;
			}
		}

		/// <summary>
		/// True if either source reports the chassis entry; the companies file is checked only when
		/// the first source returns false.
		/// </summary>
		public static bool HasChassisSeriesKdftgsTT() {
			try {
				if (ChassisSeries.HasChassisTT())
					return true;

				if (CompanyChassisSeries.HasChassisTT())
					return true;

				return false;
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.HasChassisSeriesKdftgsTT", ex);
				return false;
			}
		}

		/// <summary>
		/// Writes through the ChassisSeries instance created when the class was initialized.
		/// </summary>
		public static void SetChassisSeriesKdftgs(bool hasChassisSeriesKdtfgs) {
			try {
				ChassisSeries.SetChassisSeriesKdftgs(hasChassisSeriesKdtfgs);
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SetChassisSeriesKdftgs", ex);
			}
		}

		public static void SetCompaniesChassisSeries(bool hasCompaniesChassisSeries) {
			try {
				ICompaniesChassis companiesChassisSeriesXml = new CompaniesChassis(CompaniesChassisSeriesPath);
				companiesChassisSeriesXml.SetCompaniesChassisSeries(hasCompaniesChassisSeries);
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SetCompaniesChassisSeries", ex);
			}
		}

		/// <summary>
		/// Kills the UI process first, then the GradeX process; if the first kill throws, the
		/// second is skipped.
		/// </summary>
		public static void KillTechTool() {
			try {
				ICollectorProcess vcadsKill = new CollectorProcess("SeldeVan.Baf.Core.Ui");
				vcadsKill.Kill();

				ICollectorProcess gradeXKill = new CollectorProcess("GRADE-X TEA2+ APP");
				gradeXKill.Kill();
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.KillTechTool", ex);
			}
		}

		/// <summary>
		/// Maps the UI configs back to domain configs once, then saves each of the five log config
		/// files in turn; an exception stops the remaining files from being written.
		/// </summary>
		public static void SaveAllConfigs(IEnumerable<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig> serviceConfigs, IEnumerable<AppenderConfig> appenderConfigs) {
			try {
				IMapper mapper = AutoMapperConfiguration.Mapper;
				IEnumerable<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig> map = mapper.Map<IEnumerable<SeldeVan.TechTool2.LogCollector.Core.Domains.ServiceConfig>, IEnumerable<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig>>(serviceConfigs);

				SaveConfig(map, Settings.Default.CoreUiLogConfig, appenderConfigs);
				SaveConfig(map, Settings.Default.ServiceHostServiceConfig, appenderConfigs);
				SaveConfig(map, Settings.Default.ServiceHostProcessLogConfig, appenderConfigs);
				SaveConfig(map, Settings.Default.CoreUiCrashMessageLogConfig, appenderConfigs);
				SaveConfig(map, Settings.Default.ReportingServiceUiConfig, appenderConfigs);
			}
			catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SaveAllConfigs", ex);
			}
		}

		private static void SaveConfig(IEnumerable<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig> serviceConfig, string configFile, IEnumerable<AppenderConfig> appenderConfigs) {
			// Keeps only the configs whose ConfigPath contains the given file name as a substring,
			// so each saved file receives just its own entries.
			IEnumerable<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig> overWriteFile = serviceConfig.Where(q => q.ConfigPath.Contains(configFile));

			// The current BackupEnabled value decides how the writer handles backups during Save.
			ICollectorTraceLevel collectorTraceLevel = new CollectorTraceLevel(
				CollectorIo, overWriteFile, appenderConfigs, BackupEnabled);

			collectorTraceLevel.Save();
		}

		/// <summary>
		/// Turns logging off in six places in a fixed order; because one try covers them all, a
		/// failure leaves the later files unchanged.
		/// </summary>
		public static void SaveLogTechToolVcadsAsDisable() {
			try {

				ILogTechTool bafServiceHost = new BafServiceHost(CollectorIo, ServiceHostLogConfigFullPath, BackupEnabled);
				bafServiceHost.DisableLog();

				ILogTechTool bafCoreUi = new BafCoreUi(CollectorIo, CoreUiLogConfigFullPath, BackupEnabled);
				bafCoreUi.DisableLog();

				ILogTechTool wafReportingService = new WafReportingService(CollectorIo, ReportingServiceUiLogConfigFullPath, BackupEnabled);
				wafReportingService.DisableLog();

				ILogTechTool genericTechToolServices = new GenericTechToolServiceWriterLog(
					CollectorIo,
					ServiceHostProcessLogConfigFullPath,
					BackupEnabled);
				genericTechToolServices.DisableLog();

				ILogTechTool coreUiCrashMessage = new GenericTechToolServiceWriterLog(
					CollectorIo,
					CoreUiCrashMessageLogConfigFullPath,
					BackupEnabled);
				coreUiCrashMessage.DisableLog();

				// The old-style application writer gets an empty string and false here, where the
				// enable path passes true.
				ILogTechTool vCadsApplication = new VCadsApplication(CollectorIo, VCadsOldConfigFullPath, string.Empty, false);
				vCadsApplication.DisableLog();

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SaveLogTechToolVcadsAsDisable", ex);
			}
		}

		/// <summary>
		/// Mirror of SaveLogTechToolVcadsAsDisable: the same six targets in the same order, each
		/// switched on.
		/// </summary>
		public static void SaveLogTechToolVcadsAsEnable() {
			try {

				ILogTechTool bafServiceHost = new BafServiceHost(CollectorIo, ServiceHostLogConfigFullPath, BackupEnabled);
				bafServiceHost.EnableLog();

				ILogTechTool bafCoreUi = new BafCoreUi(CollectorIo, CoreUiLogConfigFullPath, BackupEnabled);
				bafCoreUi.EnableLog();

				ILogTechTool wafReportingService = new WafReportingService(CollectorIo, ReportingServiceUiLogConfigFullPath, BackupEnabled);
				wafReportingService.EnableLog();

				ILogTechTool genericTechToolServices = new GenericTechToolServiceWriterLog(
					CollectorIo,
					ServiceHostProcessLogConfigFullPath,
					BackupEnabled);
				genericTechToolServices.EnableLog();

				ILogTechTool coreUiCrashMessage = new GenericTechToolServiceWriterLog(
					CollectorIo,
					CoreUiCrashMessageLogConfigFullPath,
					BackupEnabled);
				coreUiCrashMessage.EnableLog();

				ILogTechTool vCadsApplication = new VCadsApplication(CollectorIo, VCadsOldConfigFullPath, string.Empty, true);
				vCadsApplication.EnableLog();

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHeler.SaveLogTechToolVcadsAsEnable", ex);
			}
		}

		/// <summary>
		/// One ApciPlusApplication handles both directions; it receives vsp.ini, the three lines,
		/// the module name and the process log config path.
		/// </summary>
		public static void SetApciLog(bool isEnable) {
			try {
				ILogTechTool apciPlusApplication = new ApciPlusApplication(
					CollectorIo, VspIniFullPath,
					ApciLogFirstLine, ApciLogSecondLine, ApciLogThirdLine,
					ApciModuleLogName, ServiceHostProcessLogConfigFullPath);
				if (isEnable)
					apciPlusApplication.EnableLog();
				else
					apciPlusApplication.DisableLog();

			} catch (Exception ex) {
				LogMessageToFile("LogCollectorHelper.SetApciLog", ex);
			}
		}

		/// <summary>
		/// Set to the WMI class currently being queried by WriteSystemInformation, so other code
		/// can read which step is running.
		/// </summary>
		public static string currentSystemInformation;

		/// <summary>
		/// The 52 WMI classes queried in this order; each one that returns any properties becomes a
		/// text file in LogPath\SysInfo.
		/// </summary>
		private static readonly string[] systemInformation = new[] {
			"Win32_BaseBoard",
			"Win32_BIOS",
			"Win32_BootConfiguration",
			"Win32_CDROMDrive",
			"Win32_ComputerSystem",
			"WIN32_PROCESSOR",
			"Win32_ComputerSystemProduct",
			"WIN32_DCOMApplication",
			"WIN32_DESKTOPMONITOR",
			"Win32_DeviceMemoryAddress",
			"Win32_DiskDrive",
			"Win32_DMAChannel",
			"Win32_Environment",
			"Win32_IDEController",
			"Win32_IRQResource",
			"Win32_ScheduledJob",
			"Win32_LoadOrderGroup",
			"Win32_LogicalDisk",
			"Win32_LogonSession",
			"WIN32_CACHEMEMORY",
			"Win32_PhysicalMemory",
			"Win32_PhysicalMemoryArray",
			"WIN32_NetworkClient",
			"Win32_NetworkConnection",
			"Win32_NetworkAdapter",
			"Win32_NetworkAdapterConfiguration",
			"Win32_NTEventlogFile",
			"Win32_OnBoardDevice",
			"Win32_OperatingSystem",
			"Win32_PageFileUsage",
			"Win32_PageFileSetting",
			"Win32_DiskPartition",
			"Win32_PortResource",
			"Win32_PortConnector",
			"Win32_Printer",
			"Win32_PrinterConfiguration",
			"Win32_PrintJob",
			"Win32_Process",
			"Win32_Registry",
			"Win32_SCSIController",
			"Win32_Service",
			"Win32_Share",
			"WIN32_SoundDevice",
			"Win32_StartupCommand",
			"Win32_SystemAccount",
			"Win32_SystemDriver",
			"Win32_SystemEnclosure",
			"Win32_SystemSlot",
			"Win32_TapeDrive",
			"Win32_TemperatureProbe",
			"Win32_TimeZone",
			"Win32_WMISetting"
		};

		/// <summary>
		/// For each class, overall progress is (int)(100 / 52 * n): the first class gives 1, the
		/// last 100. Detailed progress runs from 0 to 50 while querying and from 50 to 100 while
		/// writing.
		/// </summary>
		public static void WriteSystemInformation() {

			int mainCount = 0;
			foreach (string identifier in systemInformation) {
				var mainProgress = (int)(100.00 / systemInformation.Count() * (++mainCount));
				CallReportStatus("systemInformation", "Gathering system information status (" + identifier + ")", mainProgress, 0);
				currentSystemInformation = identifier;
				IEnumerable<PropertyData> result = GetWmiProperties(identifier, "systemInformation", "Gathering system information status (" + identifier + ")", mainProgress);

				// Classes with no properties produce no file, and the SysInfo folder is created
				// only when the first non-empty result arrives.
				if (result.Any()) {
					int count = 0;
					int totalCount = result.Count();
					string systemInformationFolder = Path.Combine(LogPath, "SysInfo");
					CollectorIo.CreateDirectory(systemInformationFolder);
					// One file per class, named after the class; each line is "name   -   value"
					// for one property of one object.
					using (StreamWriter file = new StreamWriter(Path.Combine(systemInformationFolder, identifier + ".txt"))) {
						foreach (PropertyData item in result) {
							// Writing fills the second half of detailed progress: with 40
							// properties the step is 1.25, so the first line reports 51 and the
							// last 100.
							CallReportStatus("systemInformation", "Gathering system information status (" + identifier + ")", mainProgress, 50 + (int)(50.00 / totalCount * (++count)));
							file.WriteLine(String.Format("{0}   -   {1}", item.Name, FormatValue(item.Value, item.IsArray)));
						}
					}
				}
			}
			CallReportStatus("systemInformation", "Gathering system information status", 100, 100);
		}


		/// <summary>
		/// Null becomes the text "null", a scalar uses ToString, and an array is joined with
		/// commas, e.g. {1, 2, 3} gives "1,2,3".
		/// </summary>
		private static string FormatValue(object value, bool isArray) {
			if (value == null)
				return "null";
			if (!isArray)
				return value.ToString();
			return ((Array) value).Cast<object>().Aggregate(string.Empty,
				(current, item) => current + (string.IsNullOrEmpty(current) ? item : "," + item));
		}

		/// <summary>
		/// Runs "SELECT * FROM" the class and returns every property of every returned object in
		/// one flat list; on failure it logs under the class name and returns whatever was gathered
		/// so far.
		/// </summary>
		private static IEnumerable<PropertyData> GetWmiProperties(string queryObject, string progressIdentifier, string statusText, int mainProgress) {
			List<PropertyData> historicData = new List<PropertyData>();
			try {
				using (ManagementObjectSearcher propertyData = new ManagementObjectSearcher("SELECT * FROM " + queryObject)) {
					int count = 0;
					int totalCount;
					// The query runs twice: once only to get the object count used as the progress
					// divisor, then again to read the objects.
					using (ManagementObjectCollection countCollection = propertyData.Get())
						totalCount = countCollection.Count;
					using (ManagementObjectCollection collection = propertyData.Get()) {
						foreach (PropertyDataCollection historicDataItem in collection.Cast<ManagementObject>().Select(wmiHd => wmiHd.Properties)) {
							historicData.AddRange(historicDataItem.Cast<PropertyData>());
							// Querying fills the first half of detailed progress: with 4 objects
							// it reports 12, 25, 37 and 50.
							CallReportStatus(progressIdentifier, statusText, mainProgress, (int)(50.00/totalCount*(++count)));
						}
					}
				}
			}
			catch (Exception ex) {
				LogMessageToFile(queryObject, ex);
			}
			return historicData;
		}

		#endregion public method
	}
}
