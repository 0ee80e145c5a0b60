/*
 * Input for ValidateClientOnline: client, user and version go to Authorization, and Cookie is
 * optional and may be null.
 */
#region Namespaces

using System;
using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class ValidateClientOnlineRequest
	{
		[DataMember()]
		public string UserID;

		[DataMember()]
		public string ClientID;

		[DataMember()]
		public string Version;

		[DataMember()]
		public SybeNiaWcfServiceLibrary.DataContracts.Cookie Cookie;
	}
}
