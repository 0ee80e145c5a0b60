/*
 * Names the unit a size is given in, ordered from bytes (0) to gigabytes (3); each serialized
 * string equals its member name.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The size unit type.
    /// </summary>
    [DataContract(Name = "SizeUnitTypeEnum", Namespace="http://torronix.net/clup")]
    [System.Flags]
    #pragma warning disable 1591
    public enum SizeUnitTypeEnum
    {
        /// <summary>
        /// Bytes is 0, so an unset unit means plain bytes.
        /// </summary>
        [EnumMember(Value="Bytes")]
        Bytes = 0,
        [EnumMember(Value="Kb")]
        Kb = 1,
        [EnumMember(Value="Mb")]
        Mb = 2,
        [EnumMember(Value="Gb")]
        Gb = 3
    }
    #pragma warning restore 1591
}
