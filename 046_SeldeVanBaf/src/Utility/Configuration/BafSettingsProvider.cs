/*
 * Settings provider that reads application-scoped settings from the config file next to a given
 * assembly, named as the assembly's path plus .config, instead of only from the executable's
 * config. The static Assembly property must be set before Initialize, which loads that file and
 * takes its applicationSettings element. If the file is missing, every read and
 * write goes to a LocalFileSettingsProvider. Otherwise application-scoped values come from the
 * file, while user-scoped values and all writes still go to the local provider.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;

namespace SeldeVan.Baf.Utility.Configuration
{
    /// <summary>
    /// This class provides overrides for the settings of user and application scoped settings in a .NET assembly
    /// This class is slightly different from the <see cref="LocalFileSettingsProvider"/> in that it also enables the settings to be returned
    /// from a project that is a class library (and not an .exe or web project) (7 Nov 2007)
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class BafSettingsProvider : SettingsProvider
    {
        public override string ApplicationName
        {
            get { return _appName; }
            set { }
        }

        /// <summary>
        /// Static, so every instance of this provider in the process reads the config file of the
        /// same assembly.
        /// </summary>
        public static System.Reflection.Assembly Assembly
        {
            get;
            set;
        }

        /// <summary>
        /// OpenXMLFile runs first, so a null Assembly throws ConfigurationErrorsException before
        /// base.Initialize is reached. The name passed in by the caller is ignored.
        /// </summary>
        public override void Initialize(string name, NameValueCollection col)
        {
            // Mono's ApplicationSettingsBase calls this from its own constructor, before the settings class has
            // set Assembly, so the file is opened on the first read (EnsureFileOpened) instead.

            //it is important to pass the name of this executing assembly so that the file name isn't based upon the assembly that's actually using this code
            //which sets the application name (this will look for either the app.config and .exe.config files) (OCT 07)
            //assemblies will need to be named different for the .config file to load
            base.Initialize(Assembly != null ? Assembly.GetName().Name : GetType().Name, col);
        }

        bool _fileOpened;

        private void EnsureFileOpened()
        {
            if (!_fileOpened)
            {
                _fileOpened = true;
                OpenXMLFile();
            }
        }

        string _appName;
        /// <summary>
        /// Null when the loaded file has no applicationSettings element. In that case each
        /// application-scoped lookup throws inside its try block and returns null, so the default
        /// value is used.
        /// </summary>
        XmlNode _applicationSection;
        /// <summary>
        /// True only when the config file was not found.
        /// </summary>
        bool _useDefaultProvider;
        LocalFileSettingsProvider _defaultConfigHandler;

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context,
                                                                          SettingsPropertyCollection collection)
        {
            EnsureFileOpened();

            // A missing file sends every read to the standard provider, including
            // application-scoped ones.
            if (_useDefaultProvider)
                return _defaultConfigHandler.GetPropertyValues(context, collection);

            SettingsPropertyValueCollection propertyValues = new SettingsPropertyValueCollection();

            foreach (SettingsProperty setting in collection)
            {
                // A property that carries both scope attributes ends up with the user-scoped
                // value, because that lookup runs second and overwrites the first.
                bool isApplicationScoped = setting.Attributes[typeof(ApplicationScopedSettingAttribute)] != null;
                bool isUserScoped = setting.Attributes[typeof(UserScopedSettingAttribute)] != null;

                SettingsPropertyValue value = null;

                if (isApplicationScoped)
                    value = GetApplicationPropertyValue(setting, context["GroupName"] as string);

                if (isUserScoped)
                    value = GetOriginalUserPropertyValue(setting, context);

                // A property with no value found still gets an entry built from the property
                // itself, which yields its default value.
                if (value != null)
                    propertyValues.Add(value);
                else
                    propertyValues.Add(new SettingsPropertyValue(setting));
            }


            return propertyValues;
        }

        private SettingsPropertyValue GetOriginalUserPropertyValue(SettingsProperty prop, SettingsContext context)
        {
            // Created here on demand because OpenXMLFile builds it only when the file is missing.
            if (null == _defaultConfigHandler)
                _defaultConfigHandler = new LocalFileSettingsProvider();

            SettingsPropertyCollection properties = new SettingsPropertyCollection();
            properties.Add(prop);
            SettingsPropertyValueCollection values = _defaultConfigHandler.GetPropertyValues(context, properties);
            // Returns the requested property's value: Mono's provider also returns the other values its
            // user.config holds.
            return values[prop.Name];
        }

        private SettingsPropertyValue GetApplicationPropertyValue(SettingsProperty prop, string groupName)
        {
            try
            {
                SettingsPropertyValue val = new SettingsPropertyValue(prop);

                // For a property named Timeout this matches setting[@name='Timeout'] in the settings
                // class's own group of the section (any group when the context names none), and the
                // inner text of its value child becomes the serialized value.
                string group = string.IsNullOrEmpty(groupName) ? "*" : groupName;
                XmlNode propertyNode = _applicationSection.SelectSingleNode(group + "/setting[@name='" + prop.Name + "']");
                if (null == propertyNode)
                    return null;

                // A setting with no children, several children, or one child not named value
                // returns null, so the default value is used instead.
                if (propertyNode.ChildNodes.Count != 1)
                    return null;

                if (propertyNode.ChildNodes[0].Name != "value")
                    return null;

                val.SerializedValue = propertyNode.ChildNodes[0].InnerText;
                return val;
            }
            catch
            { return null; }
        }

        /// <summary>
        /// Writes always go to the standard local provider and never to the assembly's config file.
        /// </summary>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            if (_defaultConfigHandler == null)
            {
                _defaultConfigHandler = new LocalFileSettingsProvider();
            }
            _defaultConfigHandler.SetPropertyValues(context, collection);
        }

        private void OpenXMLFile()
        {
            XmlDocument configDocument = new XmlDocument();
            try
            {
                if (Assembly == null)
                    throw new ConfigurationErrorsException("Assembly was not specified in the settings partial.");

                // Only FileNotFoundException is caught, so malformed XML or a null Assembly
                // propagates out of Initialize.
                configDocument.Load(Assembly.Location + ".config");
                _applicationSection = configDocument.SelectSingleNode("//applicationSettings");
            }
            catch (FileNotFoundException)
            {
                _useDefaultProvider = true;
                _defaultConfigHandler = new LocalFileSettingsProvider();
            }
        }
    }
}
