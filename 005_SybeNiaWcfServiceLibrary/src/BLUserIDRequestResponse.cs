/*
 * The request carries a UserEmail, and the response returns the matching UserID through
 * userIDContainer.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class BLUserIdReponse : userIDContainer
	{
	}

	[DataContract()]
	public class userEmailContainer
	{
		public string UserEmail;
	}

	[DataContract()]
	public class BLUserIdRequest : userEmailContainer
	{
	}
}
