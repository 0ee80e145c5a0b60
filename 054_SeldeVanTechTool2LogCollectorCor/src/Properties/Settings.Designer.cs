namespace SeldeVan.TechTool2.LogCollector.Core.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Tech Tool program folder; {0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Tech Tool\\")]
        public string TechToolPath {
            get {
                return ((string)(this["TechToolPath"]));
            }
        }
        
        /// <summary>Tech Tool client program</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.exe")]
        public string CoreUiExe {
            get {
                return ((string)(this["CoreUiExe"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.exe.config")]
        public string CoreUiAppConfig {
            get {
                return ((string)(this["CoreUiAppConfig"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Service.exe")]
        public string ServiceHostServiceExe {
            get {
                return ((string)(this["ServiceHostServiceExe"]));
            }
        }
        
        /// <summary>its config holds the Simulator app setting</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Process.exe")]
        public string ServiceHostProcessExe {
            get {
                return ((string)(this["ServiceHostProcessExe"]));
            }
        }
        
        /// <summary>WCF tracing/diagnostics of the service host</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Service.exe.config")]
        public string ServiceHostConfig {
            get {
                return ((string)(this["ServiceHostConfig"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Process.exe.config")]
        public string ServiceHostProcessAppConfig {
            get {
                return ((string)(this["ServiceHostProcessAppConfig"]));
            }
        }
        
        /// <summary>log4net config in ProgramData\Tech Tool\Configuration</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.ReportingServiceUI.log4net.config")]
        public string ReportingServiceUiConfig {
            get {
                return ((string)(this["ReportingServiceUiConfig"]));
            }
        }
        
        /// <summary>log4net config in ProgramData\Tech Tool\Configuration</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Service.log4net.config")]
        public string ServiceHostServiceConfig {
            get {
                return ((string)(this["ServiceHostServiceConfig"]));
            }
        }
        
        /// <summary>log4net config in ProgramData\Tech Tool\Configuration</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Process.log4net.config")]
        public string ServiceHostProcessLogConfig {
            get {
                return ((string)(this["ServiceHostProcessLogConfig"]));
            }
        }
        
        /// <summary>log4net config in ProgramData\Tech Tool\Configuration</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.log4net.config")]
        public string CoreUiLogConfig {
            get {
                return ((string)(this["CoreUiLogConfig"]));
            }
        }
        
        /// <summary>log4net config in ProgramData\Tech Tool\Configuration</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.CrashMessage.log4net.config")]
        public string CoreUiCrashMessageLogConfig {
            get {
                return ((string)(this["CoreUiCrashMessageLogConfig"]));
            }
        }
        
        /// <summary>saved ServiceLogManager in the log folder (read back node by node)</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Configuration.xml")]
        public string ServiceConfigXml {
            get {
                return ((string)(this["ServiceConfigXml"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.ServiceHost.Service.log")]
        public string ServiceHostServiceLogName {
            get {
                return ((string)(this["ServiceHostServiceLogName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.log")]
        public string CoreUiLogName {
            get {
                return ((string)(this["CoreUiLogName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.ReportingServiceUI.log")]
        public string ReportingServiceUiLogName {
            get {
                return ((string)(this["ReportingServiceUiLogName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Communication.svclog")]
        public string CommunicationSvclogName {
            get {
                return ((string)(this["CommunicationSvclogName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Communication2.svclog")]
        public string CommunicationSvclogName2 {
            get {
                return ((string)(this["CommunicationSvclogName2"]));
            }
        }
        
        /// <summary>Windows service of the Baf service host</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TorronixTechToolServiceController")]
        public string BafServiceName {
            get {
                return ((string)(this["BafServiceName"]));
            }
        }
        
        /// <summary>{0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Common Files\\Tech Tool")]
        public string CommonFilesTechTool {
            get {
                return ((string)(this["CommonFilesTechTool"]));
            }
        }
        
        /// <summary>{0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Tech Tool\\DC")]
        public string DiagnostiCommunicationPath {
            get {
                return ((string)(this["DiagnostiCommunicationPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DCD.log")]
        public string DcdLogName {
            get {
                return ((string)(this["DcdLogName"]));
            }
        }
        
        /// <summary>{0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\Fido")]
        public string FidoPath {
            get {
                return ((string)(this["FidoPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fido.log")]
        public string FidoLogName {
            get {
                return ((string)(this["FidoLogName"]));
            }
        }
        
        /// <summary>{0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\CLUP")]
        public string ClupPath {
            get {
                return ((string)(this["ClupPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CLUP.log")]
        public string ClupLogName {
            get {
                return ((string)(this["ClupLogName"]));
            }
        }
        
        /// <summary>GRADE-X folder in the Tech Tool folder (holds log4j.properties)</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GX")]
        public string GradeXPath {
            get {
                return ((string)(this["GradeXPath"]));
            }
        }
        
        /// <summary>product service folder in the Tech Tool folder</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProductService")]
        public string ProductService {
            get {
                return ((string)(this["ProductService"]));
            }
        }
        
        /// <summary>appended to the product service folder</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\APCIPlus.log")]
        public string ApciPlusLog {
            get {
                return ((string)(this["ApciPlusLog"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\VCADS Pro\\Log")]
        public string VCadsLogPathOld {
            get {
                return ((string)(this["VCadsLogPathOld"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vehicle.log")]
        public string VCadsLogVehicle {
            get {
                return ((string)(this["VCadsLogVehicle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Matrix.log")]
        public string VCadsLogMatrix {
            get {
                return ((string)(this["VCadsLogMatrix"]));
            }
        }
        
        /// <summary>{0} = Program Files</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\VCADS Pro\\VCADS Pro.exe.config")]
        public string VCadsOldConfig {
            get {
                return ((string)(this["VCadsOldConfig"]));
            }
        }
    }
}
