/*
 * Contracts for querying client connectivity and for being notified when it changes.
 * IConnectivityServiceExtended and IConnectivityServiceCallback name each other as callback
 * contracts. A duplex client of the extended contract therefore implements the callback interface
 * and receives one-way OnConnectivityChanged calls on its session. Both contracts require
 * sessions, so a binding without session support cannot carry them. The extended contract also
 * inherits GetConnectivity, so one proxy can both query and subscribe.
 */
using System;
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts
{
    /// <summary>
    /// Operations of the <see cref="IConnectivityService"/>
    /// </summary>
    [ServiceContract(Namespace = "http://SeldeVan/Baf/NetworkServices/ConnectivityService")]
    public interface IConnectivityService
    {
        /// <summary>
        /// Requests the client network connectivity state
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/NetworkServices/ConnectivityService/GetConnectivity", Name = "GetConnectivity")]
        ConnectivityResponse GetConnectivity(ConnectivityRequest request);
    }

    /// <summary>
    /// Operations of the <see cref="IConnectivityServiceCallback"/>
    /// </summary>
    [ServiceContract(
        Namespace = "http://SeldeVan/Baf/NetworkServices/ConnectivityService",
        SessionMode = SessionMode.Required,
        CallbackContract = typeof(IConnectivityServiceExtended))]
    public interface IConnectivityServiceCallback
    {
        /// <summary>
        /// Triggered when the client connectivity changes
        /// </summary>
        [OperationContract(
            IsOneWay = true,
            Action = "http://SeldeVan/Baf/NetworkServices/ConnectivityService/OnConnectivityChanged",
            Name = "OnConnectivityChanged")]
        void OnConnectivityChanged(ConnectionStateChanged connectionStateChanged);
    }

    /// <summary>
    /// Operations of the Server like <see cref="IConnectivityServiceExtended"/> that supports transport sessions through dual channels (net.tcp and ws.dual)
    /// </summary>
    [ServiceContract(
        Namespace = "http://SeldeVan/Baf/NetworkServices/ConnectivityService",
        SessionMode = SessionMode.Required,
        CallbackContract = typeof(IConnectivityServiceCallback))]
    public interface IConnectivityServiceExtended : IConnectivityService
    {
        /// <summary>
        /// Called over the required session; the callback channel used for OnConnectivityChanged
        /// belongs to that same session.
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/NetworkServices/ConnectivityService/Subscribe", Name = "Subscribe")]
        bool Subscribe();


        /// <summary>
        /// Takes no arguments, like Subscribe, so the caller can only be identified by its session.
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/NetworkServices/ConnectivityService/Unsubscribe", Name = "Unsubscribe")]
        bool Unsubscribe();
    }
}
