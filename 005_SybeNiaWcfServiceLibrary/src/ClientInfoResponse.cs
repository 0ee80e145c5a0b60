#region Namespaces
using System.Runtime.Serialization;
using SybeNia.Common.Entities;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Used for returning Client Info
	/// </summary>
	[DataContract]
	public class ClientInfoResponse : Client
	{
		#region Constructors
		#endregion
	}
}
