/*
 * Defines a WCF service contract through which a caller sends display and control messages to a
 * console endpoint. Each operation carries its own request message type, or no parameters, and is
 * routed by its Action URI. All operations but the last are one-way, so the caller sends a message
 * and goes on without waiting for a reply. Every operation can open a session on a binding that
 * supports one, and none closes it.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    using System;
    using System.ServiceModel;
    using System.Net.Security;

    /// <summary>
    /// Namespace and Name together form the contract's qualified name in metadata and on the wire,
    /// so both ends must agree on them. SessionMode.Allowed lets the contract run on sessionful and
    /// sessionless bindings alike. ProtectionLevel.None means the contract asks the binding for
    /// neither signing nor encryption.
    /// </summary>
    [ServiceContract(Namespace = "http://vendor.example/clup", Name = "Console",
        SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IConsole
    {
        /// <summary>
        /// With IsOneWay the call returns once the message is handed to the channel, so the caller
        /// never sees the service's result or its exceptions; WCF also requires such operations to
        /// return void. IsInitiating lets this call be the first in a session.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayInfo")]
        void DisplayInfo(DisplayInfoRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayAvailableUpdates")]
        void DisplayAvailableUpdates(DisplayAvailableUpdatesRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayDownloadProgress")]
        void DisplayDownloadProgress(DisplayDownloadProgressRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayActivationStarted")]
        void DisplayActivationStarted(DisplayActivationStartedRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayUpdateActivationResult")]
        void DisplayUpdateActivationResult(DisplayUpdateActivationResultRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayUpdateCancelled")]
        void DisplayUpdateCancelled(DisplayUpdateCancelledRequest request);

        /// <summary>
        /// A parameterless operation sends a message whose body holds no parameters, so the Action
        /// header alone tells the service what to do.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/SuspendConsole")]
        void SuspendConsole();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/ApplySettings")]
        void ApplySettings(ApplySettingsRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayDownloadStarted")]
        void DisplayDownloadStarted(DisplayDownloadStartedRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/ShowConsole")]
        void ShowConsole();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayDownloadFailedMessage")]
        void DisplayDownloadFailedMessage(DisplayDownloadFailedMessageRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayCheckForUpdatesFailedMessage")]
        void DisplayCheckForUpdatesFailedMessage(DisplayCheckForUpdatesFailedMessageRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayRequestedUpdateNotFound")]
        void DisplayRequestedUpdateNotFound(DisplayRequestedUpdateNotFoundRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayActivationFailedMessage")]
        void DisplayActivationFailedMessage(DisplayActivationFailedMessageRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayNoServerConnectionMessage")]
        void DisplayNoServerConnectionMessage(DisplayNoServerConnectionMessageRequest request);
        
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayNoFIDOAgentConnectionMessage")]
        void DisplayNoFIDOAgentConnectionMessage(DisplayNoFIDOAgentConnectionMessageRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayCheckForUpdatesWarning")]
        void DisplayCheckForUpdatesWarning(DisplayCheckForUpdatesWarningRequest request);

        /// <summary>
        /// Nothing in the contract ties EndInternalOperationsMessage to an earlier
        /// DisplayInternalOperationsMessage, so any pairing of the two is left to the caller.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayInternalOperationsMessage")]
        void DisplayInternalOperationsMessage();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/EndInternalOperationsMessage")]
        void EndInternalOperationsMessage();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/ConfirmActivation")]
        void ConfirmActivation(ConfirmActivationRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/SetFunctionState")]
        void SetFunctionState(SetFunctionStateRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/SelectUpdates")]
        void SelectUpdates(SelectUpdatesRequest request);

        /// <summary>
        /// Unlike DisplayUpdateCancelled, this cancel notice takes no request, so the console gets
        /// no details with it.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayCancelledMessage")]
        void DisplayCancelledMessage();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/Reconnect")]
        void Reconnect(ReconnectRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayFIDOUpdateWarning")]
        void DisplayFIDOUpdateWarning();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayCLUPUpdateWarning")]
        void DisplayCLUPUpdateWarning();

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/FinishedAvailableUpdates")]
        void FinishedAvailableUpdates(FinishedAvailableUpdatesRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayRebootMessage")]
        void DisplayRebootMessage(DisplayRebootMessageRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayActivationControls")]
        void DisplayActivationControls(DisplayActivationControlsRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayActivationLabel")]
        void DisplayActivationLabel(DisplayActivationLabelRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayActivationProgressBar")]
        void DisplayActivationProgressBar(DisplayActivationProgressBarRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayProxySettingsWarningMessage")]
        void DisplayProxySettingsWarningMessage(DisplayProxySettingsWarningMessageRequest request);

        /// <summary>
        /// DisplayRequest and ApplyRequest take the same DisplayApplyRequest type, so the
        /// dispatcher can tell them apart only by their Action URIs. Changing either URI on one
        /// side alone stops the other side from matching the operation.
        /// </summary>
        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/DisplayRequest")]
        void DisplayRequest(DisplayApplyRequest request);

        [OperationContract(IsOneWay = true, IsInitiating = true, Action = "http://vendor.example/clup/Console/ApplyRequest")]
        void ApplyRequest(DisplayApplyRequest request);

        /// <summary>
        /// This is the only two-way operation, even though it returns void. The caller waits for an
        /// empty reply message until the binding's send timeout, and faults raised by the service
        /// come back to the caller as exceptions. IsInitiating lets it open a session like the
        /// others.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true,Action= "http://vendor.example/clup/Console/RefreshProxyConfigurationFromConsole")]
        void RefreshProxyConfigurationFromConsole(RefreshProxyConfigurationFromConsoleRequest request);
    }
}
