namespace SeldeVan.Baf.Settings.Ui.Configuration
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;

    using Entities;

    /// <summary>
    /// The settings modules by group, read from the settingsModules element of this assembly's own .config file:
    /// &lt;group name="..."&gt;&lt;module id="..." path="file#type?viewModelType" helpShortcut="..." anonymousUser="true" /&gt;&lt;/group&gt;.
    /// </summary>
    public class SettingsConfiguration
    {
        private static SettingsConfiguration instance;

        private SettingsConfiguration(IDictionary<string, IEnumerable<SettingsModule>> settingsModules)
        {
            SettingsModules = settingsModules;
        }

        public static SettingsConfiguration Instance
        {
            get { return instance ?? (instance = Load(Assembly.GetExecutingAssembly().Location + ".config")); }
        }

        public IDictionary<string, IEnumerable<SettingsModule>> SettingsModules { get; private set; }

        private static SettingsConfiguration Load(string configFile)
        {
            var root = XDocument.Load(configFile).Root.Element("settingsModules");
            var groups = root == null ? Enumerable.Empty<XElement>() : root.Elements("group");
            return new SettingsConfiguration(groups.ToDictionary(
                group => (string)group.Attribute("name"),
                group => (IEnumerable<SettingsModule>)group.Elements("module").Select(module => new SettingsModule
                {
                    Id = (string)module.Attribute("id"),
                    Path = (string)module.Attribute("path"),
                    HelpShortcut = (string)module.Attribute("helpShortcut"),
                    AnonymousUser = module.Attribute("anonymousUser") != null && XmlConvert.ToBoolean((string)module.Attribute("anonymousUser"))
                }).ToList()));
        }
    }
}
