namespace SeldeVan.Waf.ApciDbUpdate.Core.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string TraceLevel {
            get {
                return ((string)(this["TraceLevel"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BusinessAreaMap.xml")]
        public string BusinessAreaMapFile {
            get {
                return ((string)(this["BusinessAreaMapFile"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WsDualHttpBindingFidoApciDbUpdate")]
        public string FidoBindingName {
            get {
                return ((string)(this["FidoBindingName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FileProviderHttpBinding")]
        public string FileProviderBindingName {
            get {
                return ((string)(this["FileProviderBindingName"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.00:00:00")]
        public global::System.TimeSpan MaxResumeAge {
            get {
                return ((global::System.TimeSpan)(this["MaxResumeAge"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:00")]
        public global::System.TimeSpan EstimatedPatchApplyOverHeadTime {
            get {
                return ((global::System.TimeSpan)(this["EstimatedPatchApplyOverHeadTime"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900")]
        public int EstimatedPatchApplyVelocityKBPerMinute {
            get {
                return ((int)(this["EstimatedPatchApplyVelocityKBPerMinute"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:05:00")]
        public global::System.TimeSpan LongRunningApplyTimeSpan {
            get {
                return ((global::System.TimeSpan)(this["LongRunningApplyTimeSpan"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public int WaitForLockTimeInMs {
            get {
                return ((int)(this["WaitForLockTimeInMs"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int LockTimeInMs {
            get {
                return ((int)(this["LockTimeInMs"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ApciDbUpdate.Core.Unity.config")]
        public string UnityConfigSource {
            get {
                return ((string)(this["UnityConfigSource"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\ApciPlusData.sdf")]
        public string ProductionDatabasePath_ApciPlus_Aftermarket {
            get {
                return ((string)(this["ProductionDatabasePath_ApciPlus_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\ApciPlusData.sdf")]
        public string ProductionDatabasePath_ApciPlus_Manufacture {
            get {
                return ((string)(this["ProductionDatabasePath_ApciPlus_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb.mdb")]
        public string ProductionDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["ProductionDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb.mdb")]
        public string ProductionDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["ProductionDatabasePath_Apci_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\ApciPlusData_Master.sdf")]
        public string MasterDatabasePath_ApciPlus_Aftermarket {
            get {
                return ((string)(this["MasterDatabasePath_ApciPlus_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\ApciPlusData_Master.sdf")]
        public string MasterDatabasePath_ApciPlus_Manufacture {
            get {
                return ((string)(this["MasterDatabasePath_ApciPlus_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb_Master.mdb")]
        public string MasterDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["MasterDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb_Master.mdb")]
        public string MasterDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["MasterDatabasePath_Apci_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\ApciPlusData_Intermediate.sdf")]
        public string IntermediateDatabasePath_ApciPlus_Aftermarket {
            get {
                return ((string)(this["IntermediateDatabasePath_ApciPlus_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\ApciPlusData_Intermediate.sdf")]
        public string IntermediateDatabasePath_ApciPlus_Manufacture {
            get {
                return ((string)(this["IntermediateDatabasePath_ApciPlus_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb_Intermediate.mdb")]
        public string IntermediateDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["IntermediateDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb_Intermediate.mdb")]
        public string IntermediateDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["IntermediateDatabasePath_Apci_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\ApciPlusData_ReadyForSwap.sdf")]
        public string ReadyForSwapDatabasePath_ApciPlus_Aftermarket {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_ApciPlus_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\ApciPlusData_ReadyForSwap.sdf")]
        public string ReadyForSwapDatabasePath_ApciPlus_Manufacture {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_ApciPlus_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb_ReadyForSwap.mdb")]
        public string ReadyForSwapDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb_ReadyForSwap.mdb")]
        public string ReadyForSwapDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_Apci_Manufacture"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Patches")]
        public string ApciPlusPatchPath {
            get {
                return ((string)(this["ApciPlusPatchPath"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Updates")]
        public string ApciPatchPath {
            get {
                return ((string)(this["ApciPatchPath"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\ApciPlusData.sdf")]
        public string ApciPlusDtRDatabasePath {
            get {
                return ((string)(this["ApciPlusDtRDatabasePath"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\ApciPlusData.sdf")]
        public string ApciPlusOtDDatabasePath {
            get {
                return ((string)(this["ApciPlusOtDDatabasePath"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui")]
        public string UiProcessName {
            get {
                return ((string)(this["UiProcessName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int NumberOfFileCopyAttemptsBeforeErrorApciPlus {
            get {
                return ((int)(this["NumberOfFileCopyAttemptsBeforeErrorApciPlus"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int NumberOfFileCopyAttemptsBeforeErrorApci {
            get {
                return ((int)(this["NumberOfFileCopyAttemptsBeforeErrorApci"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int WaitAndRetrySwapTimerInSecondsApciPlus {
            get {
                return ((int)(this["WaitAndRetrySwapTimerInSecondsApciPlus"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int WaitAndRetrySwapTimerInSecondsApci {
            get {
                return ((int)(this["WaitAndRetrySwapTimerInSecondsApci"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32400")]
        public int DefaultIdleTimerInSecondsBeforeUpdateApciPlus {
            get {
                return ((int)(this["DefaultIdleTimerInSecondsBeforeUpdateApciPlus"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32400")]
        public int DefaultIdleTimerInSecondsBeforeUpdateApci {
            get {
                return ((int)(this["DefaultIdleTimerInSecondsBeforeUpdateApci"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3600")]
        public int LastFailedIdleTimerInSecondsBeforeUpdateApciPlus {
            get {
                return ((int)(this["LastFailedIdleTimerInSecondsBeforeUpdateApciPlus"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3600")]
        public int LastFailedIdleTimerInSecondsBeforeUpdateApci {
            get {
                return ((int)(this["LastFailedIdleTimerInSecondsBeforeUpdateApci"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Reports\\ApciDbUpdate\\ApciDbUpdate.xml")]
        public string ApciDBUpdateReportFileName {
            get {
                return ((string)(this["ApciDBUpdateReportFileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Reports\\ApciDbUpdate\\ReportApciUpdateResult.xml")]
        public string ReportApciUpdateResultFileName {
            get {
                return ((string)(this["ReportApciUpdateResultFileName"]));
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

        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
