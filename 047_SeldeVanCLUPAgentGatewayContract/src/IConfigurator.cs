namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Net.Security;
    using System.ServiceModel;

    #endregion

    /// <summary>
    /// controlling adding/removing tracks from the current user agent and other parameters/settings.
    /// </summary>
    /// <remarks>
    /// Added sessions usage and protection level.
    /// </remarks>
    [ServiceContract(Namespace = "http://torronix.net/clup", Name = "Configurator", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IConfigurator
    {
        /// <summary>
        /// Unregisters a track from the agent.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Updated documentation.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Configurator/UnregisterTrack",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(TrackNotRegistered))]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(AgentBusy))]
        void UnregisterTrack(UnregisterTrackRequest request);

        /// <summary>
        /// Get number of tracks currently registered in the agent.
        /// </summary>
        /// <returns>
        ///   <see cref="GetRegisteredTrackCountResponse"/>
        /// </returns>
        [OperationContract(Action="http://torronix.net/clup/Configurator/GetRegisteredTrackCount",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        GetRegisteredTrackCountResponse GetRegisteredTrackCount();

        /// <summary>
        /// Registers a track via the CLUP package version reporter.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Renamed and redesigned registration for CLUP packageging and configuration model.
        /// Updated documentation.
        /// </remarks>
        [OperationContract(Action = "http://torronix.net/clup/Configurator/RegisterTrackWithVersionProvider", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(AgentBusy))]
        [FaultContract(typeof(UnknownError))]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(TrackAlreadyRegistered))]
        [FaultContract(typeof(AssemblyNotFound))]
        void RegisterTrackWithVersionProvider(RegisterTrackWithVersionProviderRequest request);

        /// <summary>
        /// Reports the Embla id that should be used for a certain track.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Added operation to content and configuration management.
        /// </remarks>
        [OperationContract(Action = "http://torronix.net/clup/Configurator/ReportEmblaId", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void ReportEmblaId(ReportEmblaIdRequest request);

        /// <summary>
        /// Checks the agent if it is running or not.
        /// </summary>
        /// <remarks>
        /// Changes on exception handling.
        /// Added new operation or refactored for new services.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Configurator/Ping",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        void Ping();

        /// <summary>
        /// Gets the registered tracks.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <remarks>
        /// Renamed (trac number to track names).
        /// Added new operation or refactored for new services.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Configurator/GetRegisteredTracks",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        GetRegisteredTracksResponse GetRegisteredTracks(GetRegisteredTracksRequest request);

        /// <summary>
        /// Sets the allow non admin to update flag.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <remarks>
        /// Added new operation or refactored for new services.
        /// Changed operation name to make it more readable.
        /// </remarks>
        [OperationContract(Action="http://torronix.net/clup/Configurator/SetAllowNonAdminToUpdate",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void SetAllowNonAdminToUpdate(SetAllowNonAdminToUpdateRequest request);

        /// <summary>
        /// Sets Agents UI pause settings
        /// </summary>
        [OperationContract(Action = "http://torronix.net/clup/Configurator/SetAgentPauseSettings", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void SetPauseSettings(SetPauseSettingsRequest request);
    }
}
