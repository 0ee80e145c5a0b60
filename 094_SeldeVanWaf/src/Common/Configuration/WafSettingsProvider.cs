/*
 * The settings provider of the plug-in assemblies' Properties.Settings. A plug-in runs inside a host program, so its
 * settings are read from the plug-in's own config file (<assembly file>.config, sections applicationSettings and
 * userSettings, group = the settings class) instead of the host's; a setting found there wins over the
 * DefaultSettingValue. Saved (user-scoped) values are kept for the rest of the process.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace SeldeVan.Waf.Common.Configuration
{
    public class WafSettingsProvider : SettingsProvider
    {
        private static readonly ConcurrentDictionary<string, object> SavedValues = new ConcurrentDictionary<string, object>();

        private Assembly settingsAssembly;

        /// <summary>
        /// The assembly whose settings are read next; each Settings constructor sets it. A provider takes it on its
        /// first read: Mono initializes providers before the Settings constructor body runs.
        /// </summary>
        public static Assembly Assembly { get; set; }

        public override string ApplicationName
        {
            get { return settingsAssembly != null ? settingsAssembly.GetName().Name : string.Empty; }
            set { }
        }

        public override string Name
        {
            get { return typeof(WafSettingsProvider).Name; }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(string.IsNullOrEmpty(name) ? Name : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var assembly = settingsAssembly ?? (settingsAssembly = Assembly);
            var group = context["GroupName"] as string;
            var stored = ReadConfigFile(assembly, group);

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                object saved;
                string text;
                if (SavedValues.TryGetValue(Key(assembly, group, property.Name), out saved))
                {
                    value.PropertyValue = saved;
                }
                else if (stored.TryGetValue(property.Name, out text))
                {
                    value.SerializedValue = text;
                }

                value.IsDirty = false;
                values.Add(value);
            }

            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var assembly = settingsAssembly ?? (settingsAssembly = Assembly);
            var group = context["GroupName"] as string;
            foreach (SettingsPropertyValue value in collection)
            {
                if (value.IsDirty)
                {
                    SavedValues[Key(assembly, group, value.Name)] = value.PropertyValue;
                }
            }
        }

        private static string Key(Assembly assembly, string group, string name)
        {
            return (assembly != null ? assembly.FullName : string.Empty) + "|" + group + "|" + name;
        }

        private static System.Collections.Generic.Dictionary<string, string> ReadConfigFile(Assembly assembly, string group)
        {
            var result = new System.Collections.Generic.Dictionary<string, string>();
            try
            {
                if (assembly == null || string.IsNullOrEmpty(assembly.Location) || string.IsNullOrEmpty(group))
                {
                    return result;
                }

                var configFile = assembly.Location + ".config";
                if (!File.Exists(configFile))
                {
                    return result;
                }

                var root = XElement.Load(configFile);
                var sections = root.Elements("applicationSettings").Concat(root.Elements("userSettings"));
                foreach (var setting in sections.Elements(group).Elements("setting"))
                {
                    var name = (string)setting.Attribute("name");
                    var valueElement = setting.Element("value");
                    if (name == null || valueElement == null)
                    {
                        continue;
                    }

                    var serializeAs = (string)setting.Attribute("serializeAs");
                    result[name] = string.Equals(serializeAs, "Xml", StringComparison.OrdinalIgnoreCase)
                                       ? string.Concat(valueElement.Nodes())
                                       : valueElement.Value;
                }
            }
            catch (Exception)
            {
                // An unreadable config file leaves the default values in force.
            }

            return result;
        }
    }
}
