//------------------------------------------------------------------------------
// Settings of the concern report plug-in (the Designer file was missing): the report file's name and
// its folder under CommonApplicationData, the business service id of VCADS Pro (its state tells
// whether VCADS is open, for the VSS number; "VcadsPro" as the client shell names it) and the adapter vendor name shown as "Movimento".
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ConcernReport.Ui.Properties {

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
        [global::System.Configuration.DefaultSettingValueAttribute("ConcernReport.xml")]
        public string ConcernReportFilename {
            get {
                return ((string)(this["ConcernReportFilename"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Temp\\ConcernReport")]
        public string ConcernReportSubpath {
            get {
                return ((string)(this["ConcernReportSubpath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("VcadsPro")]
        public string VCadsServiceId {
            get {
                return ((string)(this["VCadsServiceId"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Movimento")]
        public string VendorNameMovimento {
            get {
                return ((string)(this["VendorNameMovimento"]));
            }
        }
    }
}
