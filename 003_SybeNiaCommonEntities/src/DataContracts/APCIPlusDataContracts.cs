/*
 * Declares three WCF data contracts, each carrying one serialized member: a login key string in a
 * response, and either a seed byte array or a release id string in a request.
 */
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities.DataContracts
{
    [DataContract]
    public class ApciPlusLoginKeyResponse
    {
        [DataMember]
        public string LoginKey { get; set; }
    }

    #region Shared.Wcf
    [DataContract]
    public class SeedRequest
    {
        [DataMember]
        public byte[] Seed { get; set; }
    }
    [DataContract]
    public class TechToolReleaseIdRequest
    {
        [DataMember]
        public string ReleaseId { get; set; }
    }

    #endregion
}
