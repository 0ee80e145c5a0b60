/*
 * Merges the installed default adapter settings, read through DeviceConfigurationReader, with
 * per-driver device choices saved in an XML file, and builds a lookup keyed by driver name.
 * Refresh always runs the same order: read the defaults, load the saved choices, add a choice for
 * every default driver that has none (writing the file if any were added), then rebuild the
 * lookup. Other calls either read the lookup or change the saved choices and rewrite the whole
 * file. The saved choices live on one shared instance, so edits persist in memory across
 * refreshes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Properties;
using SeldeVan.Waf.Settings.Common.Helpers;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    public class DeviceConfigurationFacade : IDeviceConfigurationFacade
    {
        /// <summary>
        /// Default settings from the reader; replaced on every Refresh, and CombineConfigurations
        /// writes SelectedDeviceID onto these same objects.
        /// </summary>
        private AdapterConfigurations adapterConfigurations;
        /// <summary>
        /// Saved choices; loaded from disk only while null, so after the first load the in-memory
        /// array is the source that gets written back.
        /// </summary>
        private SelectedDeviceConfigurations selectedDeviceConfiguration;
        private static DeviceConfigurationFacade instance;

        private static string GetSelectedDeviceConfigurationXml { get { return Properties.Settings.Default.SelectedDevicesXml; } }
        private static string GetGetSelectedDeviceConfigurationXmlFolder { get { return Properties.Settings.Default.SelectedDeviceFolder; } }

        public Dictionary<string, AdapterConfigurationsAdapterConfiguration> CombinedConfigurations { get; set; }

        /// <summary>
        /// The first access runs the constructor and so Refresh; if the folder check throws,
        /// instance stays null and the next access tries again.
        /// </summary>
        public static DeviceConfigurationFacade Instance { get { return instance ?? (instance = new DeviceConfigurationFacade()); } }

        private DeviceConfigurationFacade()
        {
            Refresh();
        }
        //Gives default value
        public AdapterConfigurationsAdapterConfiguration GetConfig(string driverName)
        {
            // Returns null for an unknown driver; TryGetValue throws ArgumentNullException for a
            // null name.
            CombinedConfigurations.TryGetValue(driverName, out var config);
            return config;
        }

		public void Refresh()
        {
            // Defaults must be read before the next two steps iterate them, and a fresh read
            // replaces objects whose SelectedDeviceID was overwritten by the previous combine.
            LoadAdapterConfigurations();
            LoadSelectedDeviceConfiguration();

            CreateMissingSelectedConfigurations();
            CombineConfigurations();
        }

        private void LoadSelectedDeviceConfiguration()
        {
            try
            {
                // Later Refresh calls skip the file, so changes made on disk by others are not
                // picked up.
                if (selectedDeviceConfiguration == null)
                {
                    using (FileStream yourFile = File.Open(Path.Combine(GetSelectedDeviceFolder(), GetSelectedDeviceConfigurationXml), FileMode.Open))
                    {
                        var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(SelectedDeviceConfigurations));
                        selectedDeviceConfiguration = (SelectedDeviceConfigurations)deserializer.Deserialize(yourFile);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // With no file, the empty array lets CreateMissingSelectedConfigurations add every
                // default driver and then create the file by saving.
                selectedDeviceConfiguration = new SelectedDeviceConfigurations()
                {
                    SelectedDeviceConfiguration = new SelectedDeviceConfigurationsSelectedDeviceConfiguration[0]
                };
            }
        }

        private void LoadAdapterConfigurations()
        {
            adapterConfigurations = DeviceConfigurationReader.Instance().ReadAdapterConfigurations();
        }

        public Version GetAdapterDriverVersion(string driverDll)
        {
            // The key is the bare file name, e.g. "C:\Drivers\Foo.dll" looks up "Foo".
            AdapterConfigurationsAdapterConfiguration config = GetConfig(Path.GetFileNameWithoutExtension(driverDll));

            // The DLL is used when there is no config or when either the display name or the
            // stored version is empty; a malformed stored version makes the Version constructor
            // throw.
            if (config == null || string.IsNullOrEmpty(config.RegistryDisplayName) || string.IsNullOrEmpty(config.CurrentDriverVersion))
            {
                return GetAdapterDriverVersionFromDll(driverDll);
            }

            return new Version(config.CurrentDriverVersion);
        }

        private Version GetAdapterDriverVersionFromDll(string driverDll)
        {
            string driverVersionFromDll = DeviceConfigurationReader.Instance().GetAdapterDriverVersionFromDll(driverDll);
            if (string.IsNullOrEmpty(driverVersionFromDll))
            {
                // An empty DLL version yields Version 0.0 instead of throwing.
                return new Version();
            }

            return new Version(driverVersionFromDll);
        }

        private void SaveSelectedDeviceConfiguration()
        {
            // File.Create truncates, so the whole choice list is written each time.
            using (FileStream yourFile = File.Create(Path.Combine(GetSelectedDeviceFolder(), GetSelectedDeviceConfigurationXml)))
            {
                var deserializer = new System.Xml.Serialization.XmlSerializer(typeof(SelectedDeviceConfigurations));
                deserializer.Serialize(yourFile, selectedDeviceConfiguration);
            }
        }

        private static string GetSelectedDeviceFolder()
        {
            string folder = GetGetSelectedDeviceConfigurationXmlFolder;
            // A value starting with "$" is resolved first; if the result starts with "%", it is
            // then expanded as environment variables.
            if (!string.IsNullOrEmpty(folder) && folder.StartsWith("$"))
            {
                folder = SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString(folder);
            }

            if (!string.IsNullOrEmpty(folder) && folder.StartsWith("%"))
            {
                folder = FolderHelper.ExpandEnvironmentVariables(folder);
            }

            // Directory.Exists is false for null or empty, so an unset folder setting also throws
            // here.
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException(folder + " not found");
            }

            return folder;
        }

        //Create selected devices configurations based on default device configurations
        private void CreateMissingSelectedConfigurations()
        {
            List<SelectedDeviceConfigurationsSelectedDeviceConfiguration> updatedSelectedDeviceConfigurations = 
                new List<SelectedDeviceConfigurationsSelectedDeviceConfiguration>(selectedDeviceConfiguration.SelectedDeviceConfiguration);

            foreach (AdapterConfigurationsAdapterConfiguration adapterConfig in adapterConfigurations.AdapterConfiguration)
            {
                // Matches against the saved array as loaded, not the list being built.
                var selectedConfig = selectedDeviceConfiguration.SelectedDeviceConfiguration.FirstOrDefault(c => c.Driver == adapterConfig.Driver);
                if (selectedConfig == null)
                {
                    updatedSelectedDeviceConfigurations.Add(CreateSelectedConfiguration(adapterConfig));
                }
            }

            // The list only grows when a default driver lacked a choice, so the file is written
            // only then.
            if (updatedSelectedDeviceConfigurations.Count > selectedDeviceConfiguration.SelectedDeviceConfiguration.Length)
            {
                selectedDeviceConfiguration.SelectedDeviceConfiguration = updatedSelectedDeviceConfigurations.ToArray();
                SaveSelectedDeviceConfiguration();
            }
        }

        //Creates combined configurations based on default device configurations and possible overrided selected device id from selecteddeviceconfigurations
        private void CombineConfigurations()
        {
            CombinedConfigurations = new Dictionary<string, AdapterConfigurationsAdapterConfiguration>();
            foreach (SelectedDeviceConfigurationsSelectedDeviceConfiguration selectedConfig in selectedDeviceConfiguration.SelectedDeviceConfiguration)
            {
                // The first default with the same driver gets the saved device ID, which is how a
                // user choice overrides the default.
                var adapterController = adapterConfigurations.AdapterConfiguration.FirstOrDefault(c => c.Driver == selectedConfig.Driver);
                if (adapterController != null)
                {
                    adapterController.SelectedDeviceID = selectedConfig.SelectedDeviceID;
                    // When a driver is saved twice, only the first entry goes into the lookup.
                    if (!CombinedConfigurations.ContainsKey(selectedConfig.Driver))
                    {
                        CombinedConfigurations.Add(selectedConfig.Driver, adapterController);
                    }
                }
                else
                {
                    if (!CombinedConfigurations.ContainsKey(selectedConfig.Driver))
                    {
                        // A saved driver with no default becomes a minimal entry holding just the
                        // driver and device ID.
                        CombinedConfigurations.Add(selectedConfig.Driver, CreateAdapterConfiguration(selectedConfig));
                    }
                }
            }
        }

        private AdapterConfigurationsAdapterConfiguration CreateAdapterConfiguration(SelectedDeviceConfigurationsSelectedDeviceConfiguration selectedConfig)
        {
            return new AdapterConfigurationsAdapterConfiguration()
            {
                Driver = selectedConfig.Driver,
                SelectedDeviceID = selectedConfig.SelectedDeviceID
            };
        }

        /// <summary>
        /// Copies the default device ID so a newly added driver starts with its installed default.
        /// </summary>
        private SelectedDeviceConfigurationsSelectedDeviceConfiguration CreateSelectedConfiguration(AdapterConfigurationsAdapterConfiguration adapterConfig)
        {
            return new SelectedDeviceConfigurationsSelectedDeviceConfiguration()
            {
                Driver = adapterConfig.Driver,
                SelectedDeviceID = adapterConfig.SelectedDeviceID
            };
        }

        //Create selected driver controller based on driver controller dll name, saves to file
        public AdapterConfigurationsAdapterConfiguration CreateSelectedCombinedConfiguration(IAdapter adapter)
        {
            // A driver already in the lookup is returned unchanged and nothing is saved.
            AdapterConfigurationsAdapterConfiguration combined = GetConfig(adapter.SupportInformation.DriverName);
            if (combined != null)
            {
                return combined;
            }

            var selectedDeviceConfigs = new List<SelectedDeviceConfigurationsSelectedDeviceConfiguration>(selectedDeviceConfiguration.SelectedDeviceConfiguration);
            SelectedDeviceConfigurationsSelectedDeviceConfiguration config = new SelectedDeviceConfigurationsSelectedDeviceConfiguration()
            {
                Driver = adapter.SupportInformation.DriverName,
                SelectedDeviceID = adapter.SelectedDeviceId.ToString(CultureInfo.InvariantCulture)
            };
            selectedDeviceConfigs.Add(config);
            selectedDeviceConfiguration.SelectedDeviceConfiguration = selectedDeviceConfigs.ToArray();
            SaveSelectedDeviceConfiguration();

            // Only the new saved entry is added here, so the lookup is updated without a full
            // Refresh; GetConfig then returns this new object.
            CombinedConfigurations.Add(config.Driver, CreateAdapterConfiguration(config));
            return GetConfig(config.Driver);
        }

        public bool SetSelectedDevice(string driverName, string selectedDeviceID)
        {
            // Only the saved choice and the file change; CombinedConfigurations keeps the old ID
            // until the next Refresh reapplies the in-memory choices.
            var selectedConfig = selectedDeviceConfiguration.SelectedDeviceConfiguration.FirstOrDefault(c => c.Driver == driverName);
            if (selectedConfig != null)
            {
                selectedConfig.SelectedDeviceID = selectedDeviceID;
                SaveSelectedDeviceConfiguration();
                return true;
            }
            // An unknown driver changes nothing and writes nothing.
            return false;
        }
    }
}
