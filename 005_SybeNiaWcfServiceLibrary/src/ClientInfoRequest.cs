#region Namespaces
using System.Runtime.Serialization;
using System.ServiceModel;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Used for requesting client information
	/// </summary>
	[DataContract]
	[DataContractFormat]
	public class ClientInfoRequest : VoidRequest
	{
		#region Constructors
		#endregion
	}
}
