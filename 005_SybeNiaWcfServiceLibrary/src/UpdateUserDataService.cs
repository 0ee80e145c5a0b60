#region Namespaces
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNia.Business;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/UpdateUserDataService")]
	[XmlSerializerFormat()]
	public class UpdateUserDataService : IUpdateUserDataService
	{
		#region IUpdateUserDataService Members
		/// <summary>
		/// Handles the update user profile request and returns the result.
		/// </summary>
		/// <param name="profile">Profile data</param>
		/// <returns>Response data</returns>
		public VoidResponse UpdateUserProfile(UserProfile profile)
		{
			(new UserData()).UpdateProfile(profile);

			return new VoidResponse();
		}
		#endregion
	}	
}
