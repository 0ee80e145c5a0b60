#region Namespaces
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNia.Business;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/UserApplicationDataService")]
	[XmlSerializerFormat()]
	public class UserApplicationDataService : IUserApplicationDataService
	{
		#region IUserApplicationDataService Members
		/// <summary>
		/// Handles the get application profile request and returns the result
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public ApplicationProfile GetApplicationProfile(ApplicationProfileRequest request)
		{
			return (new ApplicationData()).GetApplicationProfile(request.UserID, request.ApplicationID);
		}
		#endregion
	}
}
