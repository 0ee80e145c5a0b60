namespace SeldeVan.Waf.UpdateInformation.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Waf.Common.Configuration
            .WafSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Initializes a new instance of the <see cref="Settings"/> class.
        /// </summary>
        public Settings()
        {
            SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Gets the settings for this application.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TraceLevel {
            get {
                return ((int)(this["TraceLevel"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string BasicHttpBindingConfiguration {
            get {
                return ((string)(this["BasicHttpBindingConfiguration"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%CommonApplicationData%\\Tech Tool\\Information\\UpdateInfo\\")]
        public string UpdateInfoFilesPath {
            get {
                return ((string)(this["UpdateInfoFilesPath"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UpdateInfoViewedVersions.xml")]
        public string ViewedVersionsFileName {
            get {
                return ((string)(this["ViewedVersionsFileName"]));
            }
        }
    }
}
