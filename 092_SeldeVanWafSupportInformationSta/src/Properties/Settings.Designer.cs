//------------------------------------------------------------------------------
// Settings of the standalone support information program: the style dictionary (XAML file) merged into the
// application's resources at start when it exists.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.SupportInformation.Standalone.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Styles.xaml")]
        public string StylesPath {
            get {
                return ((string)(this["StylesPath"]));
            }
        }
    }
}
