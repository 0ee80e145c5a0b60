/*
 * Holds log-collection settings and the service and client controls that work beside them.
 * LogSettings is a lazily created single instance. Its constructor makes sure the log and temp
 * folders exist, loads the service log configuration and parses its preset full level. Reset and
 * Save then work on that one held configuration. ServiceHostController starts or stops the
 * configured service, and TechToolClientController starts, awaits or kills the configured
 * executable. ServiceConfig holds one component's log settings and raises change notifications.
 * Each public operation here writes a failure to the log file and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoMapper;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using SeldeVan.Baf.Utility.Automation;
using SeldeVan.Baf.Utility.Interfaces.LogCollector;
using SeldeVan.TechTool2.LogCollector.Core.Domains;
using SeldeVan.TechTool2.LogCollector.Core.Helper;
using SeldeVan.TechTool2.LogCollector.Core.Properties;

namespace SeldeVan.TechTool2.LogCollector.Core
{
	public class LogSettings : ILogSettings
	{
		private readonly ServiceLogManager _serviceLogManager;

		/// <summary>
		/// Parsed copy of the manager's PreSetFullLevel, kept in step with it by
		/// ResetLogLevelToDefault.
		/// </summary>
		private LogLevelFullEnum _logLevelFull;

		public LogSettings()
		{
			try
			{
				if (!Directory.Exists(LogCollectorHelper.LogPath))
				{
					Directory.CreateDirectory(LogCollectorHelper.LogPath);
				}

				if (!Directory.Exists(LogCollectorHelper.PathTemp))
				{
					Directory.CreateDirectory(LogCollectorHelper.PathTemp);
				}

				_serviceLogManager = LogCollectorHelper.GetServiceConfigs(false);
				_logLevelFull = ParseLogLevelFullEnum(_serviceLogManager.PreSetFullLevel);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("LogSettings.ctor()", e);
				throw;
			}
		}

		/// <summary>
		/// Lazy&lt;T&gt; in its default thread-safe mode caches a factory exception, so if the
		/// constructor fails once, every later read of Current throws the same exception.
		/// </summary>
		private static readonly Lazy<ILogSettings> CurrentSettings = new Lazy<ILogSettings>(() => new LogSettings());

		public static ILogSettings Current => CurrentSettings.Value;

		public bool IsLogLevelDefault => _logLevelFull == LogLevelFullEnum.Default;

		public void ResetLogLevelToDefault()
		{
			try
			{
				// When the level is already Default, the configs are not reloaded, so any edits
				// already in memory are kept.
				if (_logLevelFull == LogLevelFullEnum.Default)
				{
					return;
				}

				// Replaces the held configs with freshly loaded ones, which drops unsaved edits.
				// Setting LogLevel marks each config changed, even when its level was already
				// Default.
				_serviceLogManager.ServiceConfigs = LogCollectorHelper.GetComponentConfigs();
				foreach (var serviceConfig in _serviceLogManager.ServiceConfigs)
				{
					serviceConfig.LogLevel = LogLevel.Default;
				}

				_serviceLogManager.PreSetFullLevel = LogLevelFullEnum.Default.ToString();
				_logLevelFull = LogLevelFullEnum.Default;
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("LogSettings.ResetLogLevelToDefault()", e);
				throw;
			}
		}

		public void Save()
		{
			try
			{
				// With no configs loaded, nothing is written, not even the XML file.
				if (_serviceLogManager.ServiceConfigs == null)
				{
					return;
				}

				// Takes one snapshot so the same configs are saved and then have their change
				// flags cleared.
				var serviceConfigs = _serviceLogManager.ServiceConfigs.ToList();
				LogCollectorHelper.SaveAllConfigs(serviceConfigs, _serviceLogManager.AppenderConfigs);

				foreach (var serviceConfig in serviceConfigs)
				{
					serviceConfig.HasChanged = false;
				}

				// After writing the XML, the code reads it back and copies it into the held
				// manager (isStarting false), so memory matches what was persisted.
				LogCollectorHelper.CollectorXmlSerializer.Serialize(_serviceLogManager, LogCollectorHelper.ServiceConfigXml);
				CopyServiceLogManager(
					LogCollectorHelper
						.CollectorXmlSerializer.DeserializeByPath(LogCollectorHelper.ServiceConfigXml), false);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("LogSettings.Save()", e);
				throw;
			}
		}

		private LogLevelFullEnum ParseLogLevelFullEnum(string logLevelFull)
		{
			// Matching ignores case. A null, empty or unknown name falls back to Advanced, not
			// Default, so IsLogLevelDefault is false in that case.
			return Enum.TryParse(logLevelFull, true, out LogLevelFullEnum logLevel) ? logLevel : LogLevelFullEnum.Advanced;
		}

		private void CopyServiceLogManager(ServiceLogManager serviceLogManager, bool isStarting)
		{
			serviceLogManager.CopyTo(_serviceLogManager, isStarting);
		}
	}

	public class ServiceHostController : IServiceHostController
	{
		public void StartAllServiceHosts()
		{
			try
			{
				LogCollectorHelper.StartService(Settings.Default.BafServiceName);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("ServiceHostController.StartAllServiceHosts()", e);
				throw;
			}
		}

		public void StopAllServiceHosts()
		{
			try
			{
				LogCollectorHelper.StopService(Settings.Default.BafServiceName);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("ServiceHostController.StopAllServiceHosts()", e);
				throw;
			}
		}
	}

	public class TechToolClientController : ITechToolClientController
	{
		public void RunTechToolAsNonAdmin()
		{
			try
			{
				// Each call builds a fresh process wrapper from the configured executable name and
				// the tool path.
				CreateCollectorProcess().StartNonAdmin(string.Empty);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("TechToolClientController.RunTechToolAsNonAdmin()", e);
				throw;
			}
		}

		public bool WaitForTechToolToExit(TimeSpan timeout)
		{
			try
			{
				return CreateCollectorProcess().WaitForExit(timeout);
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("TechToolClientController.WaitForTechToolToExit(TimeSpan)", e);
				throw;
			}
		}

		public void KillTechTool()
		{
			try
			{
				CreateCollectorProcess().Kill();
			}
			catch (Exception e)
			{
				LogCollectorHelper.LogMessageToFile("TechToolClientController.KillTechTool()", e);
				throw;
			}
		}

		private static ICollectorProcess CreateCollectorProcess()
		{
			return new CollectorProcess(Settings.Default.CoreUiExe, LogCollectorHelper.TechToolPath);
		}
	}
}

namespace SeldeVan.TechTool2.LogCollector.Core.Domains
{
	[Serializable]
	public class ServiceConfig : BaseNotify
	{
		private void NotifyPropertyValueChanged()
		{
			// Copying the handler to a local keeps an unsubscribe between the null check and the
			// call from causing a null call. The message is the component and level joined by a
			// space, for example "Foo Debug".
			var eventHandler = NotifyPropertyValueChange;
			if (eventHandler != null)
			{
				eventHandler(Component + " " + LogLevel);
			}
		}

		private string _configFile;

		private string _component;

		private string _configPath;

		private LogLevel _logLevel;

		/// <summary>
		/// Excluded from serialization, so a deserialized config starts unchanged.
		/// </summary>
		[NonSerialized]
		private bool _hasChanged;

		[NonSerialized]
		private static readonly string ProgramFilesVariable =
			!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))
				? "%ProgramFiles(x86)%"
				: "%ProgramFiles%";

		public string ConfigFile
		{
			get => _configFile;

			set
			{
				if (_configFile == value)
				{
					return;
				}

				_configFile = value;
				RaisePropertyChanged(() => ConfigFile);
			}
		}

		public string Component
		{
			get => _component;

			set
			{
				if (_component == value)
				{
					return;
				}

				_component = value;
				RaisePropertyChanged(() => Component);
			}
		}

		public string ConfigPath
		{
			// The getter returns the normalized path, so the setter compares the normalized stored
			// value with the raw incoming one.
			get => HardcodedToSpecialFolder(_configPath);

			set
			{
				if (ConfigPath == value)
				{
					return;
				}

				_configPath = value;
				RaisePropertyChanged(() => ConfigPath);
				ConfigFile = Path.GetFileName(ConfigPath);
			}
		}

		public LogLevel LogLevel
		{
			get => _logLevel;

			set
			{
				// The change flag is set before the equality check, so assigning the same level
				// still marks the config changed.
				HasChanged = true;

				if (_logLevel == value)
				{
					return;
				}

				_logLevel = value;
				RaisePropertyChanged(() => LogLevel);

				NotifyPropertyValueChanged();
			}
		}

		public bool HasChanged
		{
			get => _hasChanged;

			set
			{
				if (_hasChanged == value)
				{
					return;
				}

				_hasChanged = value;
				RaisePropertyChanged(() => HasChanged);

				NotifyPropertyValueChanged();
			}
		}

		public delegate void PropertyValueChangeHandler(string propertyName);

		public event ServiceLogManager.PropertyValueChangeHandler NotifyPropertyValueChange;

		/// <summary>
		/// The "(x86)" literal is replaced before plain "Program Files", so the shorter pattern
		/// never cuts into it. For example, in a 32-bit process on 64-bit Windows, C:\Program Files
		/// (x86)\App\a.config becomes %ProgramFiles(x86)%\App\a.config. A null path gives an empty
		/// string.
		/// </summary>
		private static string HardcodedToSpecialFolder(string path)
		{
			return path == null
				? string.Empty
				: path.Replace(string.Format("{0}Program Files (x86)", Path.GetPathRoot(path)),
					ProgramFilesVariable).Replace("%ProgramFiles(x86)%", ProgramFilesVariable).Replace(
					"%ProgramFiles%", ProgramFilesVariable).Replace(
					string.Format("{0}Program Files", Path.GetPathRoot(path)), ProgramFilesVariable);
		}
	}
}
