/*
 * PartnerRequest carries partner, user and client IDs, and PartnerAppSettingRequest adds an array
 * of application IDs.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class PartnerRequest
	{
		[DataMember()]
		public string PartnerId;

		[DataMember()]
		public string UserID;

        [DataMember()]
        public string ClientID;
	}

	[DataContract()]
	public class PartnerAppSettingRequest : PartnerRequest
	{
		[DataMember()]
		public string[] ApplicationIdArray;
	}
}
