namespace SeldeVan.Waf.ApciDbUpdate.Client.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string TraceLevel
        {
            get
            {
                return ((string)(this["TraceLevel"]));
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBindingSecure")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string BindingConfigurationName
        {
            get
            {
                return ((string)(this["BindingConfigurationName"]));
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("23:59:59")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public global::System.TimeSpan ChannelCloseTimeout
        {
            get
            {
                return ((global::System.TimeSpan)(this["ChannelCloseTimeout"]));
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("00:00:30")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public global::System.TimeSpan WaitTimeInitializer
        {
            get
            {
                return ((global::System.TimeSpan)(this["WaitTimeInitializer"]));
            }
        }

        /// <summary>"NetTcp" moves the services this part asks for over named pipes to netTcp on 127.0.0.1 (runs without named pipes: Mono).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding
        {
            get
            {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }

        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {            
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {            
        }
    }
}
