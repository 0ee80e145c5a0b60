/*
 * Implements IUserDataService by creating a new UserData for each call: a profile by UserID, the
 * category matrix with no input, and a user ID by email. GetUserId places the looked-up ID in the
 * UserID field of a new BLUserIdReponse.
 */
#region Namespaces
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNia.Business;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/UserDataService")]
	[XmlSerializerFormat()]
	public class UserDataService : IUserDataService
	{
		#region IUserDataService Members
		public UserProfile GetUserProfile(UserProfileRequest request)
		{
			return (new UserData()).GetProfile(request.UserID);
		}

		public string GetUserCategoryMatrix(VoidRequest request)
		{
			return (new UserData()).GetUserCategoryMatrix();
		}

		public BLUserIdReponse GetUserId(BLUserIdRequest request)
		{
			BLUserIdReponse response = new BLUserIdReponse();
			response.UserID = (new UserData()).GetUserId(request.UserEmail);

			return response;
		}
		#endregion
	}
}
