//------------------------------------------------------------------------------
// Settings of the error handler: the embedded mapping file (found by the end of its resource name),
// the module and exception code used when an exception cannot be mapped, and the unity file (beside
// this assembly) with the container that gives the user message dialog.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.Common.ErrorHandling.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("ErrorMapping.xml")]
        public string ErrorMappingXml {
            get {
                return ((string)(this["ErrorMappingXml"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WAF")]
        public string GenericModuleMapping {
            get {
                return ((string)(this["GenericModuleMapping"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0000")]
        public string GenericExceptionCode {
            get {
                return ((string)(this["GenericExceptionCode"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UserMessageDialog")]
        public string unityRepositoryName {
            get {
                return ((string)(this["unityRepositoryName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.Common.ErrorHandling.unity.config")]
        public string unityConfigSource {
            get {
                return ((string)(this["unityConfigSource"]));
            }
        }
    }
}
