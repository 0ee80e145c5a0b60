/*
 * Reads and writes a "Simulator" flag in the appSettings of the configuration file belonging to
 * the executable path given at construction. Setting the flag saves that file; reading it only
 * inspects it.
 */
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using System.Configuration;
using System.Xml;
using System.Globalization;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class SimulatorMode : ISimulatorMode
    {
        private readonly string executable;

        public SimulatorMode(string targetExe)
        {
            executable = targetExe;
        }


        public void SetSimulatorOn()
        {
            SetSimulator(true);
        }

        public void SetSimulatorOff()
        {
            SetSimulator(false);
        }

        public bool GetSimulatorMode()
        {
            var doc = new XmlDocument();
            XmlNode userNode = doc.CreateElement("users");
            doc.AppendChild(userNode);
            // OpenExeConfiguration loads the .config file that belongs to the given executable
            // path, not this process's own configuration.
            var configuration = ConfigurationManager.OpenExeConfiguration(executable);
            if (configuration.AppSettings.Settings["Simulator"] == null)
            {
                // A missing key is treated as false; the default is added to the in-memory
                // configuration only, and nothing here saves it.
                configuration.AppSettings.Settings.Add(new KeyValueConfigurationElement("Simulator", "False"));
            }

            // bool.Parse ignores case, so both "False" here and the "false" default written by
            // SetSimulator parse; any other stored text makes it throw.
            return bool.Parse(configuration.AppSettings.Settings["Simulator"].Value);
        }

        private void SetSimulator(bool value)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(executable);
            if (configuration.AppSettings.Settings["Simulator"] == null)
            {
                configuration.AppSettings.Settings.Add(new KeyValueConfigurationElement("Simulator", "false"));
            }

            // Stores "True" or "False" with invariant culture, then Save writes the whole
            // configuration back to the executable's .config file.
            configuration.AppSettings.Settings["Simulator"].Value = value.ToString(CultureInfo.InvariantCulture);
            configuration.Save();
        }
    }
}
