namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Reflection;
    using System.Xml.XPath;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// Defines Helper methods for Assembly Settings.
    /// </summary>
    public sealed class SettingHelper
    {
        /// <summary>
        /// Newline character
        /// </summary>
        public const string NewLine = SeldeVan.Baf.Utility.Helpers.XmlHelper.NewLine;

        /// <summary>
        /// Keeps track of Settings read from Config files
        /// </summary>
        static private StringDictionary m_SettingCache = new StringDictionary();

        /// <summary>
        /// Keeps track of Config Files read
        /// </summary>
        static private StringDictionary m_ConfigCache = new StringDictionary();

        /// <summary>
        /// Prevents a default instance of the <see cref="SettingHelper"/> class from being created.
        /// </summary>
        private SettingHelper()
        {
        }

        /// <summary>
        /// Returns the value from the configuration file for the <see cref="AssemblyName"/> and <paramref name="key"/> given.
        /// </summary>
        /// <param name="key">Key name</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value of the key found in configuration file</returns>
        public static string GetAssemblySetting(string key, string defaultValue)
        {
            try
            {
                return SettingHelper.GetAssemblySetting(Assembly.GetCallingAssembly(), key, defaultValue);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns the value from the configuration file for the <paramref name="aAssembly"/>'s Assembly Name and key given.
        /// </summary>
        /// <param name="aAssembly">Assembly instance</param>
        /// <param name="key">Key name</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value of the key found in configuration file</returns>
        public static string GetAssemblySetting(Assembly aAssembly, string key, string defaultValue)
        {
            try
            {
                if (key == null)
                {
                    throw new ArgumentNullException("key");
                }

                key = key.Trim();

                if (key.Length <= 0)
                {
                    throw new ArgumentNullException("key");
                }

                string returnValue = null;

                // Key for caching
                string fileName = null;

                // Config file that belongs to the assembly
                fileName = aAssembly.Location + ".config";

                // Cache the settings
                string cacheFileKey = fileName + key;
                lock (m_SettingCache)
                {
                    if (m_SettingCache.ContainsKey(cacheFileKey))
                    {
                        returnValue = m_SettingCache[cacheFileKey];
                        return returnValue;
                    }

                    // Check for application config file version of ini file, this is how .Net apps read settings
                    string configXmlString = null;
                    if (m_ConfigCache.ContainsKey(fileName))
                    {
                        configXmlString = m_ConfigCache[fileName];
                    }
                    else if (File.Exists(fileName))
                    {
                        const bool detectEncodingFromByteOrderMarks = true;
                        StreamReader sr = null;
                        using (sr = new StreamReader(fileName, detectEncodingFromByteOrderMarks))
                        {
                            configXmlString = sr.ReadToEnd();
                        }

                        // Cache the config file for reading faster in the future
                        m_ConfigCache.Add(fileName, configXmlString);
                    }

                    if (configXmlString != null)
                    {
                        // Read the first one found if there are more than one
                        returnValue = XmlHelper.GetFirstMatchFromXmlString(configXmlString, "/configuration/appSettings/add[@key='" + key + "']/@value");
                    }

                    if (returnValue == null)
                    {
                        // Default to passed in value if setting does not exist in the sources above
                        return defaultValue;
                    }

                    // Cache the individual setting for use with this file in the future
                    m_SettingCache.Add(cacheFileKey, returnValue);
                }

                return returnValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns the value from the configuration file for the specified config file path and key.
        /// </summary>
        /// <param name="configFilePath">Config file path</param>
        /// <param name="key">Key name</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value of the key found in configuration file</returns>
        public static string GetAssemblySetting(string configFilePath, string key, string defaultValue)
        {
            try
            {
                if (key == null)
                {
                    throw new ArgumentNullException("key");
                }

                key = key.Trim();

                if (key.Length <= 0)
                {
                    throw new ArgumentNullException("key");
                }

                string returnValue = null;

                // Key for caching
                string fileName = null;

                fileName = configFilePath;

                // Cache the settings
                string cacheFileKey = fileName + key;
                lock (m_SettingCache)
                {
                    if (m_SettingCache.ContainsKey(cacheFileKey))
                    {
                        returnValue = m_SettingCache[cacheFileKey];
                        return returnValue;
                    }

                    // Check for application config file version of ini file, this is how .Net apps read settings
                    string configXmlString = null;
                    if (m_ConfigCache.ContainsKey(fileName))
                    {
                        configXmlString = m_ConfigCache[fileName];
                    }
                    else if (File.Exists(fileName))
                    {
                        const bool detectEncodingFromByteOrderMarks = true;
                        StreamReader sr = null;
                        using (sr = new StreamReader(fileName, detectEncodingFromByteOrderMarks))
                        {
                            configXmlString = sr.ReadToEnd();
                        }

                        // Cache the config file for reading faster in the future
                        m_ConfigCache.Add(fileName, configXmlString);
                    }

                    if (configXmlString != null)
                    {
                        // Read the first one found if there are more than one
                        returnValue = XmlHelper.GetFirstMatchFromXmlString(configXmlString, "/configuration/appSettings/add[@key='" + key + "']/@value");
                    }

                    if (returnValue == null)
                    {
                        // Default to passed in value if setting does not exist in the sources above
                        return defaultValue;
                    }

                    // Cache the individual setting for use with this file in the future
                    m_SettingCache.Add(cacheFileKey, returnValue);
                }

                return returnValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return defaultValue;
            }
        }
    }
}
