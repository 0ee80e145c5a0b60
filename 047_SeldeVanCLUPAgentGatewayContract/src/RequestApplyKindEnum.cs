namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The kind of buttons offered with a request.
    /// possible values: RetryCancel/YesNo/Ok
    /// </summary>
    [DataContract(Name = "RequestApplyKindEnum", Namespace="http://torronix.net/clup")]
    public enum RequestApplyKindEnum
    {
        /// <summary>
        /// Enum RetryCancel
        /// </summary>
        [EnumMember(Value="RetryCancel")]
        RetryCancel = 0,
        /// <summary>
        /// Enum YesNo
        /// </summary>
        [EnumMember(Value="YesNo")]
        YesNo = 1, 
        /// <summary>
        /// Enum Ok
        /// </summary>
        [EnumMember(Value="Ok")]
        Ok = 2
    }
}
