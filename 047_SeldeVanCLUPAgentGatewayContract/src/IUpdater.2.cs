namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// Updater
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://torronix.net/clup", Name="Updater", SessionMode=System.ServiceModel.SessionMode.Allowed, ProtectionLevel=System.Net.Security.ProtectionLevel.None, CallbackContract=typeof(SeldeVan.CLUP.Agent.Gateway.Contract.Console.IConsole))]
    public interface IUpdater {
        
        /// <summary>
        /// StartCheckingForUpdates
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/StartCheckingForUpdates", ReplyAction="http://torronix.net/clup/Updater/StartCheckingForUpdatesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void StartCheckingForUpdates();

        /// <summary>
        /// DownloadActivateUpdates
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.DownloadActivateUpdatesRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/DownloadActivateUpdates", ReplyAction="http://torronix.net/clup/Updater/DownloadActivateUpdatesResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void DownloadActivateUpdates(DownloadActivateUpdatesRequest request);

        /// <summary>
        /// ConfirmActivation
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/ConfirmActivation", ReplyAction="http://torronix.net/clup/Updater/ConfirmActivationResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void ConfirmActivation();

        /// <summary>
        /// Cancel
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/Cancel", ReplyAction="http://torronix.net/clup/Updater/CancelResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void Cancel();

        /// <summary>
        /// ConnectConsole
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/ConnectConsole", ReplyAction="http://torronix.net/clup/Updater/ConnectConsoleResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void ConnectConsole();

        /// <summary>
        /// DisconnectConsole
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/DisconnectConsole", ReplyAction="http://torronix.net/clup/Updater/DisconnectConsoleResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void DisconnectConsole();

        /// <summary>
        /// Ping
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/Ping", ReplyAction="http://torronix.net/clup/Updater/PingResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void Ping();
        
        /// <summary>
        /// SetAutomaticActivation
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetAutomaticActivationRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Updater/SetAutomaticActivation", ReplyAction="http://torronix.net/clup/Updater/SetAutomaticActivationResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void SetAutomaticActivation(SetAutomaticActivationRequest request);
    }
}
