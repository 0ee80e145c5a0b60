// The suite's own data contracts of the logged product data readout service (SeldeVan.Waf.LoggedProductData.Services):
// requests, responses and the status vocabulary shared by the service (076) and its clients (077, 083).
using System.Collections.Generic;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Services
{
    /// <summary>
    /// The kind of readout; the service copies it by name into its own ReadoutType (Priority, Full, Selected).
    /// </summary>
    [DataContract(Namespace = Constants.Namespace)]
    public enum ReadoutType
    {
        /// <summary>Automatic readout of the prioritized filters (started at product identification).</summary>
        [EnumMember] Priority,
        /// <summary>Manual readout of all filters.</summary>
        [EnumMember] Full,
        /// <summary>Manual readout of the selected nodes.</summary>
        [EnumMember] Selected
    }

    /// <summary>
    /// Status of the readout: the service's SubscribableStatus names (mapped by name), and the states only
    /// the service or the clients set themselves.
    /// </summary>
    [DataContract(Namespace = Constants.Namespace)]
    public enum ReadoutStatus
    {
        [EnumMember] Unknown,
        [EnumMember] HiPrioritizedEnded,
        [EnumMember] Completed,
        [EnumMember] Cancelled,
        [EnumMember] Aborted,
        [EnumMember] AbortedKeyOff,
        [EnumMember] AbortedEngineRunning,
        [EnumMember] Paused,
        [EnumMember] Closing,
        [EnumMember] Cancelling,
        [EnumMember] Stopped,
        [EnumMember] HiPrioritizedRunning,
        [EnumMember] LowPrioritizedRunning,
        /// <summary>Published before any status is known.</summary>
        [EnumMember] Pending,
        /// <summary>Every readout of the session has completed.</summary>
        [EnumMember] AllReadoutsCompleted,
        /// <summary>No readout has been started (client side).</summary>
        [EnumMember] NotStarted,
        /// <summary>The readout completed without data (client side).</summary>
        [EnumMember] CompletedButEmpty,
        /// <summary>The connection to the product was lost with the ignition off (client side).</summary>
        [EnumMember] LostConnectionToProductIgnitionOff,
        /// <summary>The connection to the display unit was lost (client side).</summary>
        [EnumMember] LostConnectionToDisplayUnit
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum StartReadoutStatus
    {
        [EnumMember] Approved,
        [EnumMember] NotApproved,
        [EnumMember] NotAuthorized,
        [EnumMember] ConnectionFault,
        [EnumMember] OperationFailed
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Error
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Error InnerError { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DataReadoutRequest
    {
        [DataMember]
        public ChassisId ChassisId { get; set; }

        [DataMember]
        public ReadoutType TypeOfReadout { get; set; }

        /// <summary>The nodes of a Selected readout.</summary>
        [DataMember]
        public List<NodeId> NodeList { get; set; }

        [DataMember]
        public string ProductId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StartDataReadoutResponse
    {
        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public StartReadoutStatus CurrentStatus { get; set; }

        [DataMember]
        public ReadoutStatus CurrentReadoutStatus { get; set; }

        [DataMember]
        public bool requestQueued { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelReadoutRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelReadoutResponse
    {
        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public bool CancelationQueued { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetReadoutStatusRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetReadoutStatusResponse
    {
        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public ReadoutStatus ReadoutStatus { get; set; }
    }

    /// <summary>Pushed to status subscribers.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class DataReadoutResponse
    {
        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public ReadoutStatus CurrentStatus { get; set; }
    }

    /// <summary>Pushed to progress subscribers.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public class ReadoutProgressResponse
    {
        [DataMember]
        public Error Error { get; set; }

        [DataMember]
        public int PercentProgress { get; set; }
    }
}
