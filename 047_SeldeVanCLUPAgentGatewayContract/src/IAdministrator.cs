namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Net.Security;
    using System.ServiceModel;

    #endregion

    /// <summary>
    /// User interface commands, i.e. calls that are working against a local user. 
    /// Typically used by an administrator when accessing the agent on the computer itself. 
    /// Used by the UserInformationProvider.
    /// </summary>
    [ServiceContract(Namespace = "http://torronix.net/clup", Name = "Administrator", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IAdministrator
    {
        /// <summary>
        /// Gets the history for a package or data area.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns><see cref="GetHistoryResponse"/>.</returns>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/GetHistory", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetHistoryResponse GetHistory(GetHistoryRequest request);

        /// <summary>
        /// Gets the user settings.
        /// </summary>
        /// <returns><see cref="GetUserSettingsResponse"/></returns>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/GetUserSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        GetUserSettingsResponse GetUserSettings();

        /// <summary>
        /// Sets the user settings.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/SetUserSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(InvalidSettings))]
        [FaultContract(typeof(SettingsLocked))]
        [FaultContract(typeof(MissingClientInformation))]
        void SetUserSettings(SetUserSettingsRequest request);

        /// <summary>
        /// Gets the agent settings.
        /// </summary>
        /// <returns><see cref="GetAgentSettingsResponse"/></returns>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/GetAgentSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetAgentSettingsResponse GetAgentSettings();

        /// <summary>
        /// Sets the agent settings.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/SetAgentSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidSettings))]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(SettingsLocked))]
        void SetAgentSettings(SetAgentSettingsRequest request);

        /// <summary>
        /// Shows an already running console.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/ShowConsole", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(NoRunningConsole))]
        [FaultContract(typeof(MissingClientInformation))]
        void ShowConsole();

        /// <summary>
        /// Sets the user default settings.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/SetUserDefaultSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(SettingsLocked))]
        [FaultContract(typeof(InvalidSettings))]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void SetUserDefaultSettings(SetUserDefaultSettingsRequest request);

        /// <summary>
        /// Locks the settings, i.e. not allows to make any changes.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/LockSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(SettingsLocked))]
        [FaultContract(typeof(MissingClientInformation))]
        void LockSettings();

        /// <summary>
        /// Gets the supported languages for the current agent.
        /// </summary>
        /// <returns></returns>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/GetSupportedLanguages", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetSupportedLanguagesResponse GetSupportedLanguages();
        
        /// <summary>
        /// Add text to local the log file.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/AddToLog", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void AddToLog(AddToLogRequest request);

        /// <summary>
        /// Reporting the console languages.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/ReportConsoleLanguages", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void ReportConsoleLanguages(ReportConsoleLanguagesRequest request);

        /// <summary>
        /// Set proxy settings for the local user agent.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/SetProxy", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void SetProxy(SetProxyRequest request);

        /// <summary>
        /// Triggered from that the service start, used to test if the service is running and to get the saved CurrentUser.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Administrator/Ping", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        void Ping();

        /// <summary>
        /// Determines whether the settings are currently are locked.
        /// </summary>
        /// <returns>
        ///   <see cref="GetSettingsLockedResponse"/>
        /// </returns>
        /// <remarks>
        /// Added admin ui operation.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/GetSettingsLocked",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        GetSettingsLockedResponse GetSettingsLocked();

        /// <summary>
        /// Unlocks the settings, i.e. allows to make any changes.
        /// </summary>
        /// <remarks>
        /// Updated service interface, added new operations.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/UnlockSettings",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void UnlockSettings();

        /// <summary>
        /// Activates test mode
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Added operations for setting and getting test mode.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/SetTestMode",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void SetTestMode(SetTestModeRequest request);

        /// <summary>
        /// Returns if test mode is active or not.
        /// </summary>
        /// <returns></returns>
        [OperationContract(Action="http://torronix.net/clup/Administrator/GetTestMode",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetTestModeResponse GetTestMode();

        /// <summary>
        /// Check for the number of updates.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <remarks>
        /// Added operation(s) for updating preferences.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/CheckForNumberOfUpdates",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        CheckForNumberOfUpdatesResponse CheckForNumberOfUpdates(CheckForNumberOfUpdatesRequest request);

        /// <summary>
        /// Retrieves number of updates from local data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(Action="http://torronix.net/clup/Administrator/CheckForNumberOfLocalUpdates",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(TrackNotRegistered))]
        CheckForNumberOfUpdatesResponse CheckForNumberOfLocalUpdates(CheckForNumberOfUpdatesRequest request);

        /// <summary>
        /// Starts the installation mode.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Mode operations refactored, installation mode per discussions 
        /// only allowed on file system.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/StartInstallationMode",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(AgentBusy))]
        [FaultContract(typeof(TrackNotRegistered))]
        [FaultContract(typeof(UnknownError))]
        void StartInstallationMode(StartInstallationModeRequest request);

        /// <summary>
        /// Finishes the installation mode.
        /// </summary>
        /// <remarks>
        /// Mode operations refactored, installation mode per discussions 
        /// only allowed on file system.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/FinishInstallationMode",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void FinishInstallationMode();

        /// <summary>
        /// Start activate main packages.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Mode operations refactored.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/StartActivateMainPackages",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(AgentBusy))]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(TrackNotRegistered))]
        [FaultContract(typeof(MissingClientInformation))]
        void StartActivateMainPackages(StartActivateMainPackagesRequest request);

        /// <summary>
        /// Gets the current status.
        /// </summary>
        /// <remarks>
        /// Modifications to check if downloading and factored out currently updated 
        /// track name to be returned to the the running application and for installation mode.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Administrator/GetCurrentStatus",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetCurrentStatusResponse GetCurrentStatus();
        
        /// <summary>
        /// Tries to ping the server to see that a connection to it exists.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Administrator/ConnectionTest",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        ConnectionTestResponse ConnectionTest(ConnectionTestRequest request);

        #region Networker

        /// <summary>
        /// Refreshes the proxy configuration. (Based on browser lan settings.)
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Administrator/SetAgentProxyByLanSettings",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        RefreshProxyConfigurationResponse RefreshProxyConfiguration(RefreshProxyConfigurationRequest request);

        /// <summary>
        /// Set internet connection settings.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Administrator/SetInternetConnectionSettings", ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void SetInternetConnectionSettings(SetInternetConnectionSettingsRequest request);

        #endregion

        #region Service Control Manager

        /// <summary>
        /// Set service status, start/stop.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Administrator/SetServiceStatus",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void SetServiceStatus(ServiceStatusRequest request);

        /// <summary>
        /// Sets the service start type.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Administrator/SetServiceStartType",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        SetServiceStartTypeResponse SetServiceStartType(SetServiceStartTypeRequest request);

        #endregion
    }
}
