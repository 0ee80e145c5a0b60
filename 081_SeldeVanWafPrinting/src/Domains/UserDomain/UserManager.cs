/*
 * Builds the signed-in user's profile by calling four local services in turn: the security service
 * for the user ID, the user data service for name, language and unit system, the partner data
 * service for dealer ID and name, and the client service for the client ID. Each call opens its
 * own service wrapper and closes it in a finally block, even when the call throws. GetCurrentUser
 * turns any failure, including the case of no signed-in user, into a traced exception and a null
 * result, and both the product manager and the print helper rely on that.
 */
using System;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Printing.Domains.UserDomain.Entities;
using SeldeVan.Waf.Printing.Domains.UserDomain.Exceptions;
using SeldeVan.Waf.Printing.Proxies;

namespace SeldeVan.Waf.Printing.Domains.UserDomain
{
	internal class UserManager : IUserManager
	{
		private readonly IServiceFactory serviceFactory;

		internal UserManager(IServiceFactory serviceFactory)
		{
			this.serviceFactory = serviceFactory;
		}

		public IUser GetCurrentUser()
		{
			Tracer.TraceVerboseEntered();

			IUser user = null;

			try
			{
				string userId = GetCurrentUserId();

				// A missing ID is thrown as NoUserException only to reach the catch below, so the
				// caller still gets null.
				if (string.IsNullOrEmpty(userId))
				{
					Tracer.TraceVerboseLeaving();
					throw new NoUserException();
				}

				user = GetUserData(userId);
				var dealer = GetDealer();
				// Dealer fields stay null when no partner profile comes back, and the client ID is
				// still fetched.
				if (dealer != null)
				{
					user.DealerId = dealer.PartnerId;
					user.DealerName = dealer.PartnerName;
				}

				user.ClientId = GetClientId();

				return user;
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
				return null;
			}
			finally
			{
				Tracer.TraceVerboseLeaving(user);
			}
		}

		private string GetCurrentUserId()
		{
			Tracer.TraceVerboseEntered();

			UserIdResponse response = null;
			IService<ISecurityService> service = serviceFactory.GetSecurityService();

			try
			{
				UserIdRequest request = new UserIdRequest();
				// If the call throws, the finally block still closes the wrapper and the exception
				// propagates to GetCurrentUser.
				response = service.Proxy.GetCurrentUserId(request);

				Tracer.TraceInformation("User ID: {0}", response.UserId);
			}
			finally
			{
				service.Close();
			}

			Tracer.TraceVerboseLeaving(response.UserId);
			return response.UserId;
		}

		private Entities.User GetUserData(string userId)
		{
			Tracer.TraceVerboseEntered();

			IService<IUserDataService> service = serviceFactory.GetUserDataService();
			Entities.User user;
			try
			{
				// The ID is upper-cased for the profile request, e.g. "ab12" is sent as "AB12",
				// and the entity keeps the UserID that the response returns.
				var request = new UserProfileRequest() { UserID = userId.ToUpper() };

				Tracer.TraceVerbose("UserDataService request sent to Welvolio");
				var response = service.Proxy.GetUserProfile(request);
				Tracer.TraceVerbose("UserDataService response received from Welvolio");

				// ClientName is the first and last name joined by one space, e.g. "A" and "B" give
				// "A B"; null parts format as empty.
				user = new Entities.User
				{
					Language = response.PreferredLanguageCode,
					Unit = response.UnitSystem,
					UserId = response.UserID,
					ClientName = string.Format("{0} {1}", response.FirstName, response.LastName)
				};

				Tracer.TraceInformation("Language: {0}, Unit: {1}", user.Language, user.Unit);
			}
			finally
			{
				service.Close();
			}

			Tracer.TraceVerboseLeaving(user);
			return user;
		}

		private SybeNia.Common.Entities.PartnerProfile GetDealer()
		{
			Tracer.TraceVerboseEntered();

			IService<IPartnerDataService> service = serviceFactory.GetPartnerDataService();
			SybeNia.Common.Entities.PartnerProfile response;
			try
			{
				var request = new PartnerRequest();

				Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
				response = service.Proxy.GetPartnerProfile(request);
				Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
			}
			finally
			{
				service.Close();
			}

			if (response != null)
			{
				Tracer.TraceInformation("Partner ID: {0}, Partner Name: {1}", response.PartnerId, response.PartnerName);
				Tracer.TraceVerboseLeaving(response.PartnerId);
			}
			else
			{
				Tracer.TraceVerboseLeaving();
			}

			return response;
		}

		private string GetClientId()
		{
			Tracer.TraceVerboseEntered();

			IService<IClientService> service = serviceFactory.GetClientService();
			SybeNia.Common.Entities.Client response;
			string clientId;

			try
			{
				var request = new ClientInfoRequest();

				Tracer.TraceVerbose("GetClientId request sent to Welvolio");
				response = service.Proxy.GetClient(request);
				Tracer.TraceVerbose("GetClientId response received from Welvolio");
			}
			finally
			{
				service.Close();
			}

			clientId = response.Id;
			Tracer.TraceInformation("Client ID: {0}", clientId);
			Tracer.TraceVerboseLeaving(clientId);

			return clientId;
		}
	}
}
