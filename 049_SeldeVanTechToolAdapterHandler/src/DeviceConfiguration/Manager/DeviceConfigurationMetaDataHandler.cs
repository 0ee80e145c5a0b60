/*
 * Reads and writes CurrentConfiguration as XML with XmlSerializer. Neither method lets an
 * exception escape: a failed read gives default metadata, and a failed write is only traced.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Domain;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager
{
    public class DeviceConfigurationMetaDataHandler : IDeviceConfigurationMetaDataHandler
    {
        public CurrentConfiguration GetCurrentConfiguration(string filePath)
        {
            try
            {
                // A missing file gives defaults with LastCheck at DateTime.MinValue, which makes a
                // feed check due at once.
                if (File.Exists(filePath))
                {
                    var reader = new XmlSerializer(typeof(CurrentConfiguration));
                    // Opened read-only and shared for reading, so other readers of the file are
                    // not blocked.
                    using (var file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        return (CurrentConfiguration)reader.Deserialize(file);
                    }
                }
                return new CurrentConfiguration { LastCheck = DateTime.MinValue, CheckSum = "" };
            }
            catch (Exception ex)
            {
                Tracer.TraceError($"Failed to load config file: {ex.Message}");
                // Read or parse errors give the same defaults as a missing file.
                return new CurrentConfiguration { LastCheck = DateTime.MinValue, CheckSum = "" };
            }
        }

        public void UpdateCurrentConfiguration(CurrentConfiguration config, string filePath)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(CurrentConfiguration));
                // StreamWriter with a path replaces any existing file.
                using (var stream = new StreamWriter(filePath))
                {
                    serializer.Serialize(stream, config);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceError($"Failed to save config file: {ex.Message}");
            }
        }
    }
}
