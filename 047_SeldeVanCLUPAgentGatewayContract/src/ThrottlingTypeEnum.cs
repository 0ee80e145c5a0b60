/*
 * Chooses how a bytes-per-second limit applies: none, a fixed rate, or a calculated rate; each
 * serialized string equals its member name.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The throttling type.
    /// </summary>
    [DataContract(Name = "ThrottlingTypeEnum", Namespace="http://torronix.net/clup")]
    [System.Flags]
    #pragma warning disable 1591
    public enum ThrottlingTypeEnum
    {
        /// <summary>
        /// Disabled is 0, so an unset field of this type means no throttling.
        /// </summary>
        [EnumMember(Value="Disabled")]
        Disabled = 0,
        [EnumMember(Value="StaticBytesPerSecond")]
        StaticBytesPerSecond = 1,
        [EnumMember(Value="CalculatedBytesPerSecond")]
        CalculatedBytesPerSecond = 2
    }
    #pragma warning restore 1591
}
