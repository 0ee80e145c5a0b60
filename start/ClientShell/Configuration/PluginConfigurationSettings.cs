using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace SeldeVan.Baf.Core.Ui.Configuration
{
    /// <summary>
    /// The shell's plugin configuration (section &lt;pluginConfiguration&gt; of the program's config): the plugins
    /// (business services) with the action controller that decides their link, and the named rules that tell whether
    /// something a plugin needs is installed (read by the controllers, e.g. "IMPACT").
    /// </summary>
    public class PluginConfigurationSettings
    {
        private static PluginConfigurationSettings current;

        public static PluginConfigurationSettings Current
        {
            get
            {
                return current ?? (current = (PluginConfigurationSettings)ConfigurationManager.GetSection("pluginConfiguration") ?? new PluginConfigurationSettings());
            }
        }

        public IList<Plugin> Plugins { get; } = new List<Plugin>();

        public IDictionary<string, PluginRule> BsActionRules { get; } = new Dictionary<string, PluginRule>();
    }

    /// <summary>
    /// A business service of the shell: its id and title, its action controller (type in an assembly file,
    /// relative to the program's folder), and the start class its application offers (type in an assembly file, and the
    /// member the shell calls to open it: a method, or ".ctor" for a view it creates); a settings link names the settings
    /// modules it opens instead.
    /// </summary>
    public class Plugin
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string ControllerAssemblyFile { get; set; }

        public string ControllerTypeName { get; set; }

        public string StartAssemblyFile { get; set; }

        public string StartTypeName { get; set; }

        public string StartMember { get; set; }

        public IList<string> SettingsModules { get; set; } = new List<string>();
    }

    /// <summary>
    /// A named installation rule: holds when the file or folder it names (environment variables expanded) exists.
    /// </summary>
    public class PluginRule
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public static class RuleManager
        {
            public static bool Validate(PluginRule rule)
            {
                var path = Environment.ExpandEnvironmentVariables(rule.Path ?? string.Empty);
                return path.Length > 0 && (File.Exists(path) || Directory.Exists(path));
            }
        }
    }

    /// <summary>
    /// Reads &lt;pluginConfiguration&gt;: &lt;plugin id title controllerAssemblyFile controllerTypeName startAssemblyFile
    /// startTypeName startMember settingsModules (ids separated by spaces)/&gt; and
    /// &lt;bsActionRule name path/&gt; elements.
    /// </summary>
    public class PluginConfigurationSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var settings = new PluginConfigurationSettings();

            foreach (XmlElement plugin in section.SelectNodes("plugin"))
            {
                settings.Plugins.Add(new Plugin
                {
                    Id = plugin.GetAttribute("id"),
                    Title = plugin.GetAttribute("title"),
                    ControllerAssemblyFile = plugin.GetAttribute("controllerAssemblyFile"),
                    ControllerTypeName = plugin.GetAttribute("controllerTypeName"),
                    StartAssemblyFile = plugin.GetAttribute("startAssemblyFile"),
                    StartTypeName = plugin.GetAttribute("startTypeName"),
                    StartMember = plugin.GetAttribute("startMember"),
                    SettingsModules = plugin.GetAttribute("settingsModules").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                });
            }

            foreach (XmlElement rule in section.SelectNodes("bsActionRule"))
            {
                settings.BsActionRules[rule.GetAttribute("name")] = new PluginRule { Name = rule.GetAttribute("name"), Path = rule.GetAttribute("path") };
            }

            return settings;
        }
    }
}
