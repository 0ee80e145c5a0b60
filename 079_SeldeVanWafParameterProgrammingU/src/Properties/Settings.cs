/*
 * Exposes typed access to the module's configuration: WCF binding configuration names for the
 * product, history, security, management, client, partner and user services, the names of the
 * context and operation id tags, and the folder and file extension for parameter templates. Every
 * value is read through ApplicationSettingsBase's string indexer, which is routed through
 * WafSettingsProvider rather than the default provider. When nothing is stored, the value from the
 * property's DefaultSettingValue is used. Callers use the shared Default instance.
 * Application-scoped values are read-only, while user-scoped values can be assigned and stay in
 * memory until saved.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Properties {
    
    
    /// <summary>
    /// The SettingsProvider attribute below makes every property here load and save through
    /// WafSettingsProvider. The constructor hands that provider the assembly these settings belong
    /// to.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    [global::System.Configuration.SettingsProvider(typeof(global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once during type initialization, which runs the constructor, so
        /// WafSettingsProvider.Assembly is assigned before Default can return. Synchronized wraps
        /// the instance so that concurrent access through Default is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Assigns a static property on the provider, so every new Settings overwrites it.
        /// GetExecutingAssembly returns the assembly containing this code, not the caller's
        /// assembly.
        /// </summary>
        public Settings()
        {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = global::System.Reflection.Assembly.GetExecutingAssembly();
        }
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        /// <summary>
        /// Always returns the same synchronized instance. A Settings created with new holds its own
        /// in-memory values apart from this one.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped, so there is only a getter. The cast assumes the stored value is a
        /// string. With nothing stored, the default BasicHttpBinding, a WCF binding type name, is
        /// returned, as for the other application-scoped binding names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string ProductServiceBindingConfigurationName {
            get {
                return ((string)(this["ProductServiceBindingConfigurationName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string ProductHistoryBindingConfigurationName {
            get {
                return ((string)(this["ProductHistoryBindingConfigurationName"]));
            }
        }
        
        /// <summary>
        /// The tag names default to the plain identifiers contextId and operationId and are
        /// returned unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("contextId")]
        public string ContextIdTagName {
            get {
                return ((string)(this["ContextIdTagName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("operationId")]
        public string OperationIdTagName {
            get {
                return ((string)(this["OperationIdTagName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string SecurityServiceBindingConfigurationName {
            get {
                return ((string)(this["SecurityServiceBindingConfigurationName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string ESWManagementBindingConfigurationName {
            get {
                return ((string)(this["ESWManagementBindingConfigurationName"]));
            }
        }
        
        /// <summary>
        /// User-scoped, hence the setter. An assignment goes through the indexer into this instance
        /// only and outlasts the process only if Save is called. The default is
        /// NetNamedPipeBinding, a same-machine WCF binding, unlike the BasicHttpBinding defaults
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string ClientServiceBindingConfigurationName {
            get {
                return ((string)(this["ClientServiceBindingConfigurationName"]));
            }
            set {
                this["ClientServiceBindingConfigurationName"] = value;
            }
        }
        
        /// <summary>
        /// User-scoped with a setter and the NetNamedPipeBinding default, the same as
        /// ClientServiceBindingConfigurationName.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string PartnerDataServiceBindingConfigurationName {
            get {
                return ((string)(this["PartnerDataServiceBindingConfigurationName"]));
            }
            set {
                this["PartnerDataServiceBindingConfigurationName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string UserDataServiceBindingConfigurationName {
            get {
                return ((string)(this["UserDataServiceBindingConfigurationName"]));
            }
            set {
                this["UserDataServiceBindingConfigurationName"] = value;
            }
        }

        /// <summary>
        /// The default embeds the %ProgramData% environment token and escaped backslashes. This
        /// getter returns the string as stored and does not expand the token itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%ProgramData%\\Tech Tool\\Parameter Templates")]
        public string TemplateStorageFolder {
            get {
                return ((string)(this["TemplateStorageFolder"]));
            }
        }
        
        /// <summary>
        /// The default has no leading dot: it is the bare word template, not .template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("template")]
        public string TemplateStorageExtension {
            get {
                return ((string)(this["TemplateStorageExtension"]));
            }
        }
        
        /// <summary>"NetTcp" moves the services this part asks for over named pipes to netTcp on 127.0.0.1 (runs without named pipes: Mono).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding {
            get {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }
    }
}
