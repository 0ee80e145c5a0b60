namespace SeldeVan.Baf.Settings.Ui.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(Utility.Configuration.BafSettingsProvider))]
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

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TraceLevel
        {
            get
            {
                return ((int)(this["TraceLevel"]));
            }
        }
        public Settings()
        {
            Baf.Utility.Configuration.BafSettingsProvider.Assembly =
                global::System.Reflection.Assembly.GetExecutingAssembly();
        }
    }
}
