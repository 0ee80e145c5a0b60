//------------------------------------------------------------------------------
// Settings of the report history plug-in: the named basicHttp binding configuration of the local reporting service,
// the report types listed as user generated (the others are system generated), and for how many days after sending
// each kind stays in the lists.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ReportHistory.Ui.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.Configuration.SettingsProvider(typeof(SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));

        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = global::System.Reflection.Assembly.GetExecutingAssembly();
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string BasicHttpBindingConfiguration {
            get {
                return ((string)(this["BasicHttpBindingConfiguration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>SupportReport</string>\r\n  <string>ConcernReport</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection UserGenerated {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["UserGenerated"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int UserGeneratedDays {
            get {
                return ((int)(this["UserGeneratedDays"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int SystemGeneratedDays {
            get {
                return ((int)(this["SystemGeneratedDays"]));
            }
        }
    }
}
