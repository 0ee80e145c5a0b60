namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Log types enum.
    /// </summary>
    [DataContract(Name = "LogTypeEnum", Namespace="http://torronix.net/clup")]
    public enum LogTypeEnum
    {
        /// <summary>
        /// Enum Debug
        /// </summary>
        [EnumMember(Value="Debug")]
        Debug = 0,
        
        /// <summary>
        /// Enum Info
        /// </summary>
        [EnumMember(Value = "Info")]
        Info = 1,
        
        /// <summary>
        /// Enum Warning
        /// </summary>
        [EnumMember(Value = "Warning")]
        Warning = 2,
        
        /// <summary>
        /// Enum Error
        /// </summary>
        [EnumMember(Value = "Error")]
        Error = 3
    }
}
