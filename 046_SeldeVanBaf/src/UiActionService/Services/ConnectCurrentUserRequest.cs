using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for request object
	/// </summary>
	[DataContract]
	public class ConnectCurrentUserRequest
	{
		public ConnectCurrentUserRequest()
		{
			
		}
    }
    
	/// <summary>
	/// Provides data format for response object
	/// </summary>
	[DataContract]
    public class ConnectCurrentUserResponse : Response
    {
    }
}
