// Stands in for the CLUP update agent's gateway services (a server that can't be had): only the operations
// the installer bootstrapper (034) calls — Configurator.GetRegisteredTracks; Administrator.SetInternetConnectionSettings,
// StartInstallationMode, FinishInstallationMode; Activator.Ping, DisplayActivationControls. The duplex
// Updater contract (IUpdater with its IConsole callback, wsDualHttp) is not served: Mono has no wsDualHttp.
namespace ClupAgentStandIn
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using SeldeVan.CLUP.Agent.Gateway.Contract;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ConfiguratorService : IConfigurator
    {
        private readonly AgentState state;

        public ConfiguratorService(AgentState state)
        {
            this.state = state;
        }

        public GetRegisteredTracksResponse GetRegisteredTracks(GetRegisteredTracksRequest request)
        {
            return new GetRegisteredTracksResponse { TrackNames = this.state.GetTracks(request.ApplicationGroup) };
        }

        public void Ping()
        {
        }

        public void UnregisterTrack(UnregisterTrackRequest request) { throw new NotSupportedException(); }
        public GetRegisteredTrackCountResponse GetRegisteredTrackCount() { throw new NotSupportedException(); }
        public void RegisterTrackWithVersionProvider(RegisterTrackWithVersionProviderRequest request) { throw new NotSupportedException(); }
        public void ReportEmblaId(ReportEmblaIdRequest request) { throw new NotSupportedException(); }
        public void SetAllowNonAdminToUpdate(SetAllowNonAdminToUpdateRequest request) { throw new NotSupportedException(); }
        public void SetPauseSettings(SetPauseSettingsRequest request) { throw new NotSupportedException(); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AdministratorService : IAdministrator
    {
        private readonly AgentState state;

        public AdministratorService(AgentState state)
        {
            this.state = state;
        }

        public void StartInstallationMode(StartInstallationModeRequest request)
        {
            string unknown;
            try
            {
                unknown = this.state.StartInstallationMode(request.TrackNames);
            }
            catch (InvalidOperationException e)
            {
                throw new FaultException<AgentBusy>(new AgentBusy { Message = e.Message }, e.Message);
            }
            if (unknown != null)
            {
                var message = "Track not registered: " + unknown;
                throw new FaultException<TrackNotRegistered>(new TrackNotRegistered { Message = message, TrackName = unknown }, message);
            }
            Console.WriteLine("Installation mode started for: " + string.Join(", ", request.TrackNames ?? new System.Collections.Generic.List<string>()));
        }

        public void FinishInstallationMode()
        {
            this.state.FinishInstallationMode();
            Console.WriteLine("Installation mode finished.");
        }

        public void SetInternetConnectionSettings(SetInternetConnectionSettingsRequest request)
        {
            this.state.SetInternetConnectionSettings(request);
            Console.WriteLine("Internet connection settings: proxy {0} '{1}'", request.ProxyEnable, request.ProxyServer);
        }

        public void Ping()
        {
        }

        public GetHistoryResponse GetHistory(GetHistoryRequest request) { throw new NotSupportedException(); }
        public GetUserSettingsResponse GetUserSettings() { throw new NotSupportedException(); }
        public void SetUserSettings(SetUserSettingsRequest request) { throw new NotSupportedException(); }
        public GetAgentSettingsResponse GetAgentSettings() { throw new NotSupportedException(); }
        public void SetAgentSettings(SetAgentSettingsRequest request) { throw new NotSupportedException(); }
        public void ShowConsole() { throw new NotSupportedException(); }
        public void SetUserDefaultSettings(SetUserDefaultSettingsRequest request) { throw new NotSupportedException(); }
        public void LockSettings() { throw new NotSupportedException(); }
        public GetSupportedLanguagesResponse GetSupportedLanguages() { throw new NotSupportedException(); }
        public void AddToLog(AddToLogRequest request) { throw new NotSupportedException(); }
        public void ReportConsoleLanguages(ReportConsoleLanguagesRequest request) { throw new NotSupportedException(); }
        public void SetProxy(SetProxyRequest request) { throw new NotSupportedException(); }
        public GetSettingsLockedResponse GetSettingsLocked() { throw new NotSupportedException(); }
        public void UnlockSettings() { throw new NotSupportedException(); }
        public void SetTestMode(SetTestModeRequest request) { throw new NotSupportedException(); }
        public GetTestModeResponse GetTestMode() { throw new NotSupportedException(); }
        public CheckForNumberOfUpdatesResponse CheckForNumberOfUpdates(CheckForNumberOfUpdatesRequest request) { throw new NotSupportedException(); }
        public CheckForNumberOfUpdatesResponse CheckForNumberOfLocalUpdates(CheckForNumberOfUpdatesRequest request) { throw new NotSupportedException(); }
        public void StartActivateMainPackages(StartActivateMainPackagesRequest request) { throw new NotSupportedException(); }
        public GetCurrentStatusResponse GetCurrentStatus() { throw new NotSupportedException(); }
        public ConnectionTestResponse ConnectionTest(ConnectionTestRequest request) { throw new NotSupportedException(); }
        public RefreshProxyConfigurationResponse RefreshProxyConfiguration(RefreshProxyConfigurationRequest request) { throw new NotSupportedException(); }
        public void SetServiceStatus(ServiceStatusRequest request) { throw new NotSupportedException(); }
        public SetServiceStartTypeResponse SetServiceStartType(SetServiceStartTypeRequest request) { throw new NotSupportedException(); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, AddressFilterMode = AddressFilterMode.Prefix)]
    public class ActivatorService : IActivator
    {
        private readonly AgentState state;

        public ActivatorService(AgentState state)
        {
            this.state = state;
        }

        public void Ping()
        {
        }

        public void DisplayActivationControls(DisplayActivationControlsRequest request)
        {
            this.state.SetActivationControls(request);
            foreach (var bar in request.ProgressBars ?? new ActivationProgressBarList())
            {
                Console.WriteLine("Update {0} {1}: {2}/{3}", bar.UpdateId, bar.Location, bar.Value, bar.Maximum);
            }
        }

        public void DisplayActivationLabel(DisplayActivationLabelRequest request) { throw new NotSupportedException(); }
        public void DisplayActivationProgressBar(DisplayActivationProgressBarRequest request) { throw new NotSupportedException(); }
        public void DisplayRequest(DisplayApplyRequest request) { throw new NotSupportedException(); }
        public void ApplyRequest(DisplayApplyRequest request) { throw new NotSupportedException(); }
    }
}
