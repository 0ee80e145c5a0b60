namespace SeldeVan.Waf.DiagnosticManualLink.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Argument that starts the MR system through its control program.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("start")]
        public string CommStartArgument {
            get {
                return ((string)(this["CommStartArgument"]));
            }
        }
        
        /// <summary>Argument that stops the MR system through its control program.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("stop")]
        public string CommStopArgument {
            get {
                return ((string)(this["CommStopArgument"]));
            }
        }
        
        /// <summary>The MR system's control program, in its installation folder (registry value ExePath).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MRSystem.exe")]
        public string MRSystemFileName {
            get {
                return ((string)(this["MRSystemFileName"]));
            }
        }
        
        /// <summary>Milliseconds the control program is given to exit before it is killed.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int WaitForExit {
            get {
                return ((int)(this["WaitForExit"]));
            }
        }
        
        /// <summary>Receive timeout of the MR system connection, in milliseconds.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int ReceiveTimeout {
            get {
                return ((int)(this["ReceiveTimeout"]));
            }
        }
        
        /// <summary>Send timeout of the MR system connection, in milliseconds.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int SendTimeout {
            get {
                return ((int)(this["SendTimeout"]));
            }
        }
        
        /// <summary>Read timeout of the MR system connection's stream, in milliseconds.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int ReadTimeout {
            get {
                return ((int)(this["ReadTimeout"]));
            }
        }
        
        /// <summary>Host of the MR system's control port.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string TcpServer {
            get {
                return ((string)(this["TcpServer"]));
            }
        }
        
        /// <summary>The MR system's registry key under HKEY_LOCAL_MACHINE (a Wow6432Node copy is tried next).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOFTWARE\\MRSystem")]
        public string MRSystem {
            get {
                return ((string)(this["MRSystem"]));
            }
        }
        
        /// <summary>Registry value: path of the PARK database.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ParkDb")]
        public string ParkDb {
            get {
                return ((string)(this["ParkDb"]));
            }
        }
        
        /// <summary>Registry value: the MR system's control TCP port.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlTcpPort")]
        public string ControlTcpPort {
            get {
                return ((string)(this["ControlTcpPort"]));
            }
        }
        
        /// <summary>Registry value: the MR system's web TCP port.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WebTcpPort")]
        public string WebTcpPort {
            get {
                return ((string)(this["WebTcpPort"]));
            }
        }
        
        /// <summary>Registry value: the MR system's installation folder.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ExePath")]
        public string ExePath {
            get {
                return ((string)(this["ExePath"]));
            }
        }
    }
}
