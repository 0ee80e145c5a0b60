namespace SeldeVan.Waf.VehicleCom.Properties
{
    using System.Reflection;
    
    
    [System.Configuration.SettingsProviderAttribute(typeof(global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = Assembly.GetExecutingAssembly();
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int J1939Engine_RequestPGN_PeriodicalSleepIntervalMs {
            get {
                return ((int)(this["J1939Engine_RequestPGN_PeriodicalSleepIntervalMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool J1939Engine_RequestPGN_BreakOnFirstInvalidRead {
            get {
                return ((bool)(this["J1939Engine_RequestPGN_BreakOnFirstInvalidRead"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int J1939CalibrationRequest__DefaultCalibrationDetectionTimeoutMs {
            get {
                return ((int)(this["J1939CalibrationRequest__DefaultCalibrationDetectionTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int J1939FaultClearing_DefaultFaultClearingTimeoutMs {
            get {
                return ((int)(this["J1939FaultClearing_DefaultFaultClearingTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int J1939FaultRequest_DefaultFaultDetectionTimeoutMs {
            get {
                return ((int)(this["J1939FaultRequest_DefaultFaultDetectionTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int J1939NetworkRequest_DefaultNetworkDetectionTimeoutMs {
            get {
                return ((int)(this["J1939NetworkRequest_DefaultNetworkDetectionTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int J1939NodeRequest_DefaultNodeDetectionTimeoutMs {
            get {
                return ((int)(this["J1939NodeRequest_DefaultNodeDetectionTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int J1939ReadinessRequest_DefaultReadinessDetectionTimeoutMs {
            get {
                return ((int)(this["J1939ReadinessRequest_DefaultReadinessDetectionTimeoutMs"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int J1939Engine_RequestPGN_NumberOfAttempts {
            get {
                return ((int)(this["J1939Engine_RequestPGN_NumberOfAttempts"]));
            }
        }
    }
}
