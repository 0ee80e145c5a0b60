/*
 * Implements IPartnerDataService by creating a new PartnerData for each call and returning its
 * profile, settings or business areas. None of the three methods reads the PartnerRequest
 * argument.
 */
#region Namespaces
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNia.Business;
using SybeNia.Data;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/PartnerDataService")]
	public class PartnerDataService : IPartnerDataService
	{
		#region IPartnerDataService Members
		/// <summary>
		/// Handles the get partner profile request and returns the result
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public PartnerProfile GetPartnerProfile(PartnerRequest request)
		{
			return (new PartnerData()).GetProfile();
		}

		public PartnerSettings GetPartnerSettings(PartnerRequest request)
		{
			return (new PartnerData()).GetSettings();
		}

		public BusinessAreas GetBusinessAreas(PartnerRequest request)
		{
			return (new PartnerData()).GetBusinessAreas();
		}
		#endregion
	}
}
