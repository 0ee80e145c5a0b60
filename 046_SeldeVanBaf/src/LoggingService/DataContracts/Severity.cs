using System.Runtime.Serialization;

namespace SeldeVan.Baf.LoggingService.DataContracts
{
    /// <summary>
    /// Defines different severities of logging
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan/Baf/LoggingService")]
    public enum Severity
    {
        /// <summary>
        /// Information
        /// </summary>
        [EnumMember]
        Information = 0x8,
        /// <summary>
        /// Warning
        /// </summary>
        [EnumMember]
        Warning = 0x4,
        /// <summary>
        /// Error
        /// </summary>
        [EnumMember]
        Error = 0x2,
        /// <summary>
        /// Critical
        /// </summary>
        [EnumMember]
        Critical = 0x1,
        /// <summary>
        /// Second level Information. Will insert in diagnostics log instead of activity.
        /// </summary>
        [EnumMember]
        Resume = 0x800,
        /// <summary>
        /// Start
        /// </summary>
        [EnumMember]
        Start = 0x100,
        /// <summary>
        /// Stop
        /// </summary>
        [EnumMember]
        Stop = 0x200,
        /// <summary>
        /// Suspend
        /// </summary>
        [EnumMember]
        Suspend = 0x400,
        /// <summary>
        /// Transfer
        /// </summary>
        [EnumMember]
        Transfer = 0x1000,
        /// <summary>
        /// Verbose
        /// </summary>
        [EnumMember]
        Verbose = 0x10
    }
}
