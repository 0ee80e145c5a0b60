//------------------------------------------------------------------------------
// Settings of the product history UI: bindings of the local services, policy injection, the unity file (beside
// this assembly, container "ProductHistoryUi"), event polling interval, import/export file names and formats, the
// GradeX replay data folder and the header/footer templates folder.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ProductHistory.Ui.Properties {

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
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string NetNamedPipeBindingConfiguration {
            get {
                return ((string)(this["NetNamedPipeBindingConfiguration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsePolicyInjection {
            get {
                return ((bool)(this["UsePolicyInjection"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.ProductHistory.Ui.unity.config")]
        public string UnityConfigSource {
            get {
                return ((string)(this["UnityConfigSource"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public double EventInterval {
            get {
                return ((double)(this["EventInterval"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TraceLevel {
            get {
                return ((int)(this["TraceLevel"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string ExportProductHistoryFileFormatVersion {
            get {
                return ((string)(this["ExportProductHistoryFileFormatVersion"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public int ExportProductSessionRetrievalChunkSize {
            get {
                return ((int)(this["ExportProductSessionRetrievalChunkSize"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("^1\\.\\d+$")]
        public string ImportableProductHistoryFileFormatVersionRegex {
            get {
                return ((string)(this["ImportableProductHistoryFileFormatVersionRegex"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Manifest.xml")]
        public string ImportExportProductHistoryManifestFileName {
            get {
                return ((string)(this["ImportExportProductHistoryManifestFileName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("psl")]
        public string ImportExportProductSessionLogFileExtension {
            get {
                return ((string)(this["ImportExportProductSessionLogFileExtension"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("rpd")]
        public string ImportExportReplayDataFileExtension {
            get {
                return ((string)(this["ImportExportReplayDataFileExtension"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%CommonApplicationData%\\Tech Tool\\GradeX\\ReplayData")]
        public string GradeXReplayDataPath {
            get {
                return ((string)(this["GradeXReplayDataPath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Psl_")]
        public string PSLFilePrefix {
            get {
                return ((string)(this["PSLFilePrefix"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Templates")]
        public string HeaderAndFooterTemplatesFolder {
            get {
                return ((string)(this["HeaderAndFooterTemplatesFolder"]));
            }
        }
    }
}
