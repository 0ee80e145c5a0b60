/*
 * ApplicationsRequest supplies UserID and MainApplication, which GetApplications passes to
 * Authorization.
 */
#region Namespaces

using System.Runtime.Serialization;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[DataContract()]
	public class mainAppContainer : userIDContainer
	{
		[DataMember()]
		public string MainApplication;
	}

	[DataContract()]
	public class ApplicationsRequest : mainAppContainer
	{
	}
}
