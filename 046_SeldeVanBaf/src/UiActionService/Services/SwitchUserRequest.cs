using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for request object
	/// </summary>
	[DataContract]
	public class SwitchUserRequest
	{
		public SwitchUserRequest()
		{
			
		}
    }
    
	/// <summary>
	/// Provides data format for response object
	/// </summary>
	[DataContract]
    public class SwitchUserResponse : Response
    {

	}
}
