namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Net.Security;
    using System.ServiceModel;

    #endregion

    /// <summary>
    /// The activator interface defining methods directly invokable from applications to allow them to 
    /// interact with the work flow of application activation.
    /// </summary>
    [ServiceContract(Namespace = "http://torronix.net/clup", Name = "IActivator", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface IActivator
    {
        /// <summary>
        /// Operation used by the ClientActivator to communicate with the agent.
        /// </summary>
        [OperationContract(Action="http://torronix.net/clup/ClientActivator/Ping", ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void Ping();

        /// <summary>
        /// Displays the activation controls.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/ClientActivator/DisplayActivationControls",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void DisplayActivationControls(DisplayActivationControlsRequest request);

        /// <summary>
        /// Displays the activation label with a custom message.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/ClientActivator/DisplayActivationLabel",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void DisplayActivationLabel(DisplayActivationLabelRequest request);

        /// <summary>
        /// Displays the activation progress bar.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/ClientActivator/DisplayActivationProgressBar",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void DisplayActivationProgressBar(DisplayActivationProgressBarRequest request);

        /// <summary>
        /// Shows a request to the user, the user may respond with an OK decision or cancelling the request.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action="http://torronix.net/clup/ClientActivator/DisplayRequest",ProtectionLevel=ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void DisplayRequest(DisplayApplyRequest request);

        /// <summary>
        /// Shows a request to the user, the user may respond with an OK decision or by cancelling the request.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(Action = "http://torronix.net/clup/ClientActivator/ApplyRequest", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(MissingClientInformation))]
        [FaultContract(typeof(UnknownError))]
        void ApplyRequest(DisplayApplyRequest request);
    }
}
