/*
 * Lists three reply choices, retry/cancel, yes/no and ok, backed by the integers 0 to 2. The data
 * contract publishes the enum under the name DisplayInfoKindEnum, so peers see that name rather
 * than the C# type name.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// RequestApplyKindEnum
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://torronix.net/clup", Name="DisplayInfoKindEnum")]
    public enum RequestApplyKindEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="RetryCancel")]
        RetryCancel = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="YesNo")]
        YesNo = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Ok")]
        Ok = 2,
    }
}
