namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Net.Security;
    using System.ServiceModel;
    using Console;

    #endregion

    /// <summary>
    /// Manages downloading and activating the actual updates.
    /// </summary>
    /// <remarks>
    /// Added sessions usage and protection level.
    /// Added callback operations for console operations.
    /// </remarks>
    [ServiceContract(Namespace = "http://torronix.net/clup", Name = "Updater", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None, CallbackContract = typeof(IConsole))]
    public interface IUpdater
    {
        /// <summary>
        /// Searches agent configurator for packages.
        /// </summary>
        [OperationContract(Action="http://torronix.net/clup/Updater/StartCheckingForUpdates",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void StartCheckingForUpdates();

        /// <summary>
        /// Downloads then activates the specified automatic packages (if any), 
        /// then downloads the non-automatic ones (if any), and finally issues an 
        /// automatic activation of those. Agents is still running though but disabled.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/Updater/DownloadActivateUpdates",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void DownloadActivateUpdates(DownloadActivateUpdatesRequest request);

        /// <summary>
        /// Confirms actual activation to activate the already downloaded updates.
        /// </summary>
        [OperationContract(Action="http://torronix.net/clup/Updater/ConfirmActivation",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void ConfirmActivation();

        /// <summary>
        /// Cancels the download or the activation operation.
        /// </summary>
        [OperationContract(Action="http://torronix.net/clup/Updater/Cancel",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void Cancel();

        /// <summary>
        /// Connects the console.
        /// </summary>
        [OperationContract(Action="http://torronix.net/clup/Updater/ConnectConsole",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void ConnectConsole();

        /// <summary>
        /// Disconnects from the console.
        /// </summary>
        /// <remarks>
        /// Renamed for clarity.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Updater/DisconnectConsole",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void DisconnectConsole();

        /// <summary>
        /// Triggered from that the service start, used to test if the service is running and to get the saved CurrentUser.
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Updater/Ping", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        void Ping();
        
        /// <summary>
        /// Sets automatic activation request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// New operation. Used to change activation mode between manual/automatic.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Updater/SetAutomaticActivation",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void SetAutomaticActivation(SetAutomaticActivationRequest request);

        /// <summary>
        /// Pauses staring new downloads.
        /// </summary>
        /// <remarks>
        /// Support for pausing and resuming downloading in console.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Updater/PauseDownloads",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void PauseDownloads();

        /// <summary>
        /// Resumes allows staring new downloads after pausing. 
        /// </summary>
        /// <remarks>
        /// Support for pausing and resuming downloading in console.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Updater/ResumeDownloads",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        void ResumeDownloads();
    }
}
