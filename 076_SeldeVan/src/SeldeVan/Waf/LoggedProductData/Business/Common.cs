/*
 * Supplies shared helpers for the logged-product-data business layer: configured Unity containers
 * loaded once per name from a mapped config file beside the executing assembly, a cached Simulator
 * flag read from app settings, the assembly's version string, and a Base64-to-hex converter.
 * GetUnityContainer and Simulator fill static caches on first use, so later calls return the
 * stored container or flag without rereading configuration.
 */
namespace SeldeVan.Waf.LoggedProductData.Business
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Globalization;

    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;

    using SeldeVan.Baf.Utility.Tracing;

    using SeldeVan.Waf.LoggedProductData.Properties;

    #endregion

    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these members rather than into them.
    /// </summary>
    [DebuggerNonUserCode]
    internal static class Common
    {
        internal const string PolicyName = "SeldeVan.Waf.LoggedProductData";

        /// <summary>
        /// Gets the "PolicyName" with the container name and returns a single instance of the container.  If Null, creates a unity instance and 
        /// configures the Unity container
        /// </summary>
        /// <value>Returns a single instance of the unity container for Data</value>
        internal static IUnityContainer GetUnityContainer(string containerName)
        {
            Tracer.TraceVerboseEntered();

            // Containers are cached under the caller's name, without the policy prefix, and a hit
            // returns the stored instance without touching the file system.
            if (_containers.ContainsKey(containerName))
            {
                return _containers[containerName];
            }

            // The config path is the executing assembly's directory joined with the
            // UnityConfigSource setting, so it does not depend on the process working directory.
            var fileMap = new ExeConfigurationFileMap
            {
                ExeConfigFilename = System.IO.Path.Combine(new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).Directory.FullName, Settings.Default.UnityConfigSource),
            };

            if (!File.Exists(fileMap.ExeConfigFilename))
            {
                throw new ConfigurationErrorsException("Cannot find the required unity configuration file.");
            }

            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            var container = new UnityContainer();

            var section = (UnityConfigurationSection)config.GetSection("unity");
            // The section's container name is PolicyName with containerName appended directly and
            // no separator, so "Data" looks up "SeldeVan.Waf.LoggedProductDataData".
            section.Containers[Common.PolicyName + containerName].Configure(container);

            // Reached only after Configure succeeds, so a failed configuration leaves nothing
            // cached and the next call tries again.
            _containers.Add(containerName, container);

            Tracer.TraceVerboseLeaving();
            return container; 
        }

        #region Simulator

        private static bool? simulator;

        public static bool Simulator
        {
            get
            {
                if (simulator.HasValue)
                {
                    return simulator.Value;
                }
                try
                {
                    var reader = new AppSettingsReader();
                    // A missing or unparsable Simulator key lands in the catch, which stores false
                    // so the setting is not read again.
                    simulator = (bool)reader.GetValue("Simulator", typeof(bool));
                }
                catch (Exception e)
                {
                    Tracer.TraceException(e);
                    simulator = false;
                }
                return simulator.Value;
            }
        }
        #endregion

        #region version

        internal static readonly string ClientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Utility to convert base64 string to hex string
        /// </summary>
        /// <param name="b64string">String in Base64 format</param>
        /// <returns>Hex string</returns>
        internal static string ConvertB64StringToHex(string b64string)
        {
            var res = new StringBuilder();

            // Each byte becomes two uppercase hex digits: 10 gives "a", padding makes "0a" and
            // upper-casing makes "0A", so bytes 10 and 255 give "0AFF".
            foreach (byte b in Convert.FromBase64String(b64string))
            {
                res.Append(Convert.ToString(b, 16).PadLeft(2, '0').ToUpper(CultureInfo.InvariantCulture));
            }
            return res.ToString();
        }

        #endregion
        private static Dictionary<string, IUnityContainer> _containers = new Dictionary<string, IUnityContainer>(0);
    }

}
