/*
 * Lists four log levels, numbered from Debug at 0 up to Error at 3. The data contract writes each
 * member as the string in its EnumMember Value rather than as its number.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// LogTypeEnum
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="LogTypeEnum")]
    public enum LogTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Debug")]
        Debug = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Info")]
        Info = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Warning")]
        Warning = 2,
        
        /// <summary>
        /// Error is the highest value, 3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Error")]
        Error = 3,
    }
}
