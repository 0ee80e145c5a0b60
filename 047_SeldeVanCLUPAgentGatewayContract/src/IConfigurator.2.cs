namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// Configurator
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://torronix.net/clup", Name="Configurator", SessionMode=System.ServiceModel.SessionMode.Allowed, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
    public interface IConfigurator {
        
        /// <summary>
        /// UnregisterTrack
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.UnregisterTrackRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/UnregisterTrack", ReplyAction="http://torronix.net/clup/Configurator/UnregisterTrackResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.AgentBusy))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.TrackNotRegistered))]
        void UnregisterTrack(UnregisterTrackRequest request);

        /// <summary>
        /// GetRegisteredTrackCount
        /// </summary>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetRegisteredTrackCountResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/GetRegisteredTrackCount", ReplyAction="http://torronix.net/clup/Configurator/GetRegisteredTrackCountResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetRegisteredTrackCountResponse GetRegisteredTrackCount();

        /// <summary>
        /// RegisterTrackWithVersionProvider
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.RegisterTrackWithVersionProviderRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/RegisterTrackWithVersionProvider", ReplyAction="http://torronix.net/clup/Configurator/RegisterTrackWithVersionProviderResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.TrackAlreadyRegistered))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.AssemblyNotFound))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.AgentBusy))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void RegisterTrackWithVersionProvider(RegisterTrackWithVersionProviderRequest request);
        
        /// <summary>
        /// ReportEmblaId
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.ReportEmblaIdRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/ReportEmblaId", ReplyAction="http://torronix.net/clup/Configurator/ReportEmblaIdResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        void ReportEmblaId(ReportEmblaIdRequest request);

        /// <summary>
        /// Ping
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/Ping", ReplyAction="http://torronix.net/clup/Configurator/PingResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void Ping();

        /// <summary>
        /// GetRegisteredTracks
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.GetRegisteredTracksRequest</param>
        /// <returns>SeldeVan.CLUP.Agent.Gateway.Contract.GetRegisteredTracksResponse</returns>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/GetRegisteredTracks", ReplyAction="http://torronix.net/clup/Configurator/GetRegisteredTracksResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        GetRegisteredTracksResponse GetRegisteredTracks(GetRegisteredTracksRequest request);

        /// <summary>
        /// SetAllowNonAdminToUpdate
        /// </summary>
        /// <param name="request">SeldeVan.CLUP.Agent.Gateway.Contract.SetAllowNonAdminToUpdateRequest</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://torronix.net/clup/Configurator/SetAllowNonAdminToUpdate", ReplyAction="http://torronix.net/clup/Configurator/SetAllowNonAdminToUpdateResponse", AsyncPattern=false, IsInitiating=true, IsOneWay=false, IsTerminating=false, ProtectionLevel=System.Net.Security.ProtectionLevel.None)]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.UnknownError))]
        [System.ServiceModel.FaultContractAttribute(typeof(SeldeVan.CLUP.Agent.Gateway.Contract.MissingClientInformation))]
        void SetAllowNonAdminToUpdate(SetAllowNonAdminToUpdateRequest request);
    }
}
