using System;
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// Turns the Tech Tool log of one component on or off through the "TraceLevel" application setting of its config file.
    /// </summary>
    public abstract class LogTechTool : ILogTechTool
    {
        private const string TraceLevelOn = "Verbose";
        private const string TraceLevelOff = "Off";

        protected readonly ICollectorIO CollectorIo;
        protected readonly string ConfigPath;
        private readonly bool _backup;

        protected LogTechTool(ICollectorIO collectorIo, string configPath, bool backup)
        {
            CollectorIo = collectorIo;
            ConfigPath = configPath;
            _backup = backup;
        }

        public virtual void EnableLog()
        {
            SetTraceLevel(TraceLevelOn);
        }

        public virtual void DisableLog()
        {
            SetTraceLevel(TraceLevelOff);
        }

        public bool IsEnable()
        {
            if (!CollectorIo.CheckFileExists(ConfigPath))
            {
                return false;
            }

            var values = XElement.Parse(CollectorIo.ReadAllText(ConfigPath))
                .Elements("applicationSettings").Elements().Elements("setting")
                .Where(setting => (string)setting.Attribute("name") == "TraceLevel")
                .Select(setting => (string)setting.Element("value"))
                .ToList();

            return values.Count > 0 && values.All(value => !string.Equals(value, TraceLevelOff, StringComparison.OrdinalIgnoreCase));
        }

        protected void SetTraceLevel(string traceLevel)
        {
            if (!CollectorIo.CheckFileExists(ConfigPath))
            {
                return;
            }

            if (_backup)
            {
                CollectorIo.CreateBkpFiles(ConfigPath, ".bak");
            }

            CollectorIo.WriteAllText(ConfigPath, ConfigFile.AddApplicationSettingsValue(CollectorIo.ReadAllText(ConfigPath), traceLevel));
        }
    }

    public class BafServiceHost : LogTechTool, IBafServiceHost
    {
        public BafServiceHost(ICollectorIO collectorIo, string configPath, bool backup) : base(collectorIo, configPath, backup)
        {
        }
    }

    public class BafCoreUi : LogTechTool, IBafCoreUi
    {
        public BafCoreUi(ICollectorIO collectorIo, string configPath, bool backup) : base(collectorIo, configPath, backup)
        {
        }
    }

    public class WafReportingService : LogTechTool
    {
        public WafReportingService(ICollectorIO collectorIo, string configPath, bool backup) : base(collectorIo, configPath, backup)
        {
        }
    }

    public class GenericTechToolServiceWriterLog : LogTechTool
    {
        public GenericTechToolServiceWriterLog(ICollectorIO collectorIo, string configPath, bool backup) : base(collectorIo, configPath, backup)
        {
        }
    }

    public class VCadsApplication : LogTechTool
    {
        private readonly string _traceLevel;

        public VCadsApplication(ICollectorIO collectorIo, string configPath, string traceLevel, bool backup) : base(collectorIo, configPath, backup)
        {
            _traceLevel = traceLevel;
        }

        public override void EnableLog()
        {
            if (string.IsNullOrEmpty(_traceLevel))
            {
                base.EnableLog();
            }
            else
            {
                SetTraceLevel(_traceLevel);
            }
        }
    }

    /// <summary>
    /// APCI log: the [APCI] section of vsp.ini plus the level of the APCI module logger in a log4net config.
    /// </summary>
    public class ApciPlusApplication : ILogTechTool
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _vspIniPath;
        private readonly string[] _vspIniLines;
        private readonly string _moduleLogName;
        private readonly string _logConfigPath;

        public ApciPlusApplication(ICollectorIO collectorIo, string vspIniPath, string firstLine, string secondLine, string thirdLine, string moduleLogName, string logConfigPath)
        {
            _collectorIo = collectorIo;
            _vspIniPath = vspIniPath;
            _vspIniLines = new[] { firstLine, secondLine, thirdLine };
            _moduleLogName = moduleLogName;
            _logConfigPath = logConfigPath;
        }

        public void EnableLog()
        {
            _collectorIo.WriteAllLines(_vspIniPath, _vspIniLines);
            SetModuleLevel("Debug");
        }

        public void DisableLog()
        {
            if (_collectorIo.CheckFileExists(_vspIniPath))
            {
                _collectorIo.DeleteFile(_vspIniPath);
            }

            SetModuleLevel("Off");
        }

        private void SetModuleLevel(string level)
        {
            if (!_collectorIo.CheckFileExists(_logConfigPath))
            {
                return;
            }

            var config = XElement.Parse(_collectorIo.ReadAllText(_logConfigPath));
            foreach (var logger in config.Elements("logger").Where(element => (string)element.Attribute("name") == _moduleLogName))
            {
                logger.Elements("level").Remove();
                logger.Add(new XElement("level", new XAttribute("value", level)));
            }

            _collectorIo.WriteAllText(_logConfigPath, config.ToString());
        }
    }
}
