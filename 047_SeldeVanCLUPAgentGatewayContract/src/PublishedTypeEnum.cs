/*
 * Names the publication states an item can hold.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    #region Namespaces

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// NotPublished is 0, so an unset field of this type reads as not published.
    /// </summary>
    public enum PublishedTypeEnum
    {
        [EnumMember(Value = "NotPublished")]
        NotPublished = 0, 
        [EnumMember(Value = "PublishedToTest")]
        PublishedToTest = 1, 
        [EnumMember(Value = "PublishedToPublic")]
        PublishedToPublic = 2, 
        [EnumMember(Value = "Replaced")]
        Replaced = 3,
        /// <summary>
        /// Values do not follow stage order: these test stages come after Replaced (3), so compare
        /// members by equality, not by range.
        /// </summary>
        [EnumMember(Value="PublishedToBuildTest")]
        PublishedToBuildTest = 4,
        [EnumMember(Value="PublishedToSystemTest")]
        PublishedToSystemTest = 5,
        [EnumMember(Value="PublishedToUserAcceptanceTest")]
        PublishedToUserAcceptanceTest = 6,
        [EnumMember(Value="PublishedToLimited")]
        PublishedToLimited = 7
    }
}
