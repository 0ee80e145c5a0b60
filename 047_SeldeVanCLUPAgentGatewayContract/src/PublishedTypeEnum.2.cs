/*
 * Lists the publication states an item can be in, each backed by a fixed integer. Each EnumMember
 * Value repeats the member's own name, so serialized text matches the C# names.
 */
namespace SeldeVan.CLUP.Agent.Gateway.Contract {
    /// <summary>
    /// PublishedTypeEnum
    /// </summary>
    public enum PublishedTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="NotPublished")]
        NotPublished = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToTest")]
        PublishedToTest = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToPublic")]
        PublishedToPublic = 2,
        
        /// <summary>
        /// The numbers do not follow any stage order. Replaced takes 3, right after
        /// PublishedToPublic at 2, and the build, system and user acceptance test states follow at
        /// 4 to 6.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="Replaced")]
        Replaced = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToBuildTest")]
        PublishedToBuildTest = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToSystemTest")]
        PublishedToSystemTest = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToUserAcceptanceTest")]
        PublishedToUserAcceptanceTest = 6,
        
        /// <summary>
        /// PublishedToLimited is the highest value, 7. A new member needs an unused number, because
        /// existing numbers may already be stored or sent.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PublishedToLimited")]
        PublishedToLimited = 7,
    }
}
