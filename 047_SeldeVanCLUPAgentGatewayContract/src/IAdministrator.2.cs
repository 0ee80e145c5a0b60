namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// Administrator
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://torronix.net/clup", Name="Administrator", SessionMode=System.ServiceModel.SessionMode.Allowed, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
    public interface IAdministrator {
        
        /// <summary>
        /// GetHistory
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.GetHistoryRequest</param>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetHistoryResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetHistory", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetHistoryResponse GetHistory(GetHistoryRequest request);

        /// <summary>
        /// GetUserSettings
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetUserSettingsResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetUserSettings", ReplyAction="http://torronix.net/clup/Administrator/GetUserSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetUserSettingsResponse GetUserSettings();

        /// <summary>
        /// SetUserSettings
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetUserSettingsRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetUserSettings", ReplyAction="http://torronix.net/clup/Administrator/SetUserSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.SettingsLocked))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.InvalidSettings))]
        void SetUserSettings(SetUserSettingsRequest request);

        /// <summary>
        /// GetAgentSettings
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetAgentSettingsResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetAgentSettings", ReplyAction="http://torronix.net/clup/Administrator/GetAgentSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetAgentSettingsResponse GetAgentSettings();

        /// <summary>
        /// SetAgentSettings
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetAgentSettingsRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetAgentSettings", ReplyAction="http://torronix.net/clup/Administrator/SetAgentSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.InvalidSettings))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.SettingsLocked))]
        void SetAgentSettings(SetAgentSettingsRequest request);

        /// <summary>
        /// ShowConsole
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/ShowConsole", ReplyAction="http://torronix.net/clup/Administrator/ShowConsoleResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.NoRunningConsole))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void ShowConsole();

        /// <summary>
        /// SetUserDefaultSettings
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetUserDefaultSettingsRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetUserDefaultSettings", ReplyAction="http://torronix.net/clup/Administrator/SetUserDefaultSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.InvalidSettings))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.SettingsLocked))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void SetUserDefaultSettings(SetUserDefaultSettingsRequest request);

        /// <summary>
        /// LockSettings
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/LockSettings", ReplyAction="http://torronix.net/clup/Administrator/LockSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.SettingsLocked))]
        void LockSettings();

        /// <summary>
        /// GetSupportedLanguages
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetSupportedLanguagesResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetSupportedLanguages", ReplyAction="http://torronix.net/clup/Administrator/GetSupportedLanguagesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetSupportedLanguagesResponse GetSupportedLanguages();

        /// <summary>
        /// AddToLog
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.AddToLogRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/AddToLog", ReplyAction="http://torronix.net/clup/Administrator/AddToLogResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void AddToLog(AddToLogRequest request);

        /// <summary>
        /// ReportConsoleLanguages
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.ReportConsoleLanguagesRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/ReportConsoleLanguages", ReplyAction="http://torronix.net/clup/Administrator/ReportConsoleLanguagesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void ReportConsoleLanguages(ReportConsoleLanguagesRequest request);

        /// <summary>
        /// SetProxy
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetProxyRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetProxy", ReplyAction="http://torronix.net/clup/Administrator/SetProxyResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void SetProxy(SetProxyRequest request);

        /// <summary>
        /// Ping
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/Ping", ReplyAction="http://torronix.net/clup/Administrator/PingResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void Ping();

        /// <summary>
        /// GetSettingsLocked
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetSettingsLockedResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetSettingsLocked", ReplyAction="http://torronix.net/clup/Administrator/GetSettingsLockedResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        GetSettingsLockedResponse GetSettingsLocked();

        /// <summary>
        /// UnlockSettings
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/UnlockSettings", ReplyAction="http://torronix.net/clup/Administrator/UnlockSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void UnlockSettings();

        /// <summary>
        /// SetTestMode
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetTestModeRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetTestMode", ReplyAction="http://torronix.net/clup/Administrator/SetTestModeResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void SetTestMode(SetTestModeRequest request);

        /// <summary>
        /// GetTestMode
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetTestModeResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetTestMode", ReplyAction="http://torronix.net/clup/Administrator/GetTestModeResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetTestModeResponse GetTestMode();

        /// <summary>
        /// CheckForNumberOfUpdates
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.CheckForNumberOfUpdatesRequest</param>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.CheckForNumberOfUpdatesResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/CheckForNumberOfUpdates", ReplyAction="http://torronix.net/clup/Administrator/CheckForNumberOfUpdatesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        CheckForNumberOfUpdatesResponse CheckForNumberOfUpdates(CheckForNumberOfUpdatesRequest request);
        
        /// <summary>
        /// CheckForNumberOfLocalUpdates
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.CheckForNumberOfUpdatesRequest</param>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.CheckForNumberOfUpdatesResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/CheckForNumberOfLocalUpdates", ReplyAction="http://torronix.net/clup/Administrator/CheckForNumberOfLocalUpdatesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.TrackNotRegistered))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        CheckForNumberOfUpdatesResponse CheckForNumberOfLocalUpdates(CheckForNumberOfUpdatesRequest request);
        
        /// <summary>
        /// StartInstallationMode
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.StartInstallationModeRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/StartInstallationMode", ReplyAction="http://torronix.net/clup/Administrator/StartInstallationModeResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.TrackNotRegistered))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.AgentBusy))]
        void StartInstallationMode(StartInstallationModeRequest request);
        
        /// <summary>
        /// FinishInstallationMode
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/FinishInstallationMode", ReplyAction="http://torronix.net/clup/Administrator/FinishInstallationModeResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void FinishInstallationMode();
        
        /// <summary>
        /// StartActivateMainPackages
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.StartActivateMainPackagesRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/StartActivateMainPackages", ReplyAction="http://torronix.net/clup/Administrator/StartActivateMainPackagesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.TrackNotRegistered))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.AgentBusy))]
        void StartActivateMainPackages(StartActivateMainPackagesRequest request);
        
        /// <summary>
        /// GetCurrentStatus
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetCurrentStatusResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/GetCurrentStatus", ReplyAction="http://torronix.net/clup/Administrator/GetCurrentStatusResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetCurrentStatusResponse GetCurrentStatus();

        /// <summary>
        /// ConnectionTest
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.ConnectionTestResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/ConnectionTest", ReplyAction="http://torronix.net/clup/Administrator/ConnectionTestResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        ConnectionTestResponse ConnectionTest(ConnectionTestRequest request);

        /// <summary>
        /// RefreshProxyConfiguration
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetAgentProxyByLanSettings", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        RefreshProxyConfigurationResponse RefreshProxyConfiguration(RefreshProxyConfigurationRequest request);

        /// <summary>
        /// SetInternetConnectionSettings
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetInternetConnectionSettings", ReplyAction="http://torronix.net/clup/Administrator/SetInternetConnectionSettingsResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void SetInternetConnectionSettings(SetInternetConnectionSettingsRequest request);
        
        /// <summary>
        /// SetServiceStatus
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.ServiceStatusRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetServiceStatus", ReplyAction="http://torronix.net/clup/Administrator/SetServiceStatusResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void SetServiceStatus(ServiceStatusRequest request);

        /// <summary>
        /// SetServiceStartType
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetServiceStartTypeRequest</param>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.SetServiceStartTypeResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Administrator/SetServiceStartType", ReplyAction="http://torronix.net/clup/Administrator/SetServiceStartTypeResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        SetServiceStartTypeResponse SetServiceStartType(SetServiceStartTypeRequest request);
    }
}
