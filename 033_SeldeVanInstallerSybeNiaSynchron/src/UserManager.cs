using System.Net;
using System.ServiceModel;

using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Installer.SybeNiaSynchronization.Proxies;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class UserManager : ISecurityServiceCallback, IUserManager
	{
		private readonly IServiceFactory serviceFactory;

		public User User
		{
			get;
			private set;
		}

		public UserManager(IServiceFactory serviceFactory)
		{
			this.serviceFactory = serviceFactory;
		}

		public UserManager(IServiceFactory serviceFactory, User user)
			: this(serviceFactory)
		{
			User = user;
		}

		/// <summary>
		/// Sends an authentication cookie that was retrieved from another trusted application
		/// </summary>
		/// <param name="userID">Netowrk user id</param>
		/// <param name="cookie">Cookie</param>
		/// <param name="authenticationMethod">Authenication method</param>
		/// <returns>True if SetCookieOnServer call was successful and false otherwise</returns>
		public bool SetSecurityCookie(string userID, Cookie cookie, AuthenticationMethod authenticationMethod)
		{
			var context = new InstanceContext(this);
			IService<ISecurityServiceExtended> service = serviceFactory.GetSecurityService(context);

			var request = new SetCookieRequest
			{
				AuthenticationMethod = authenticationMethod,
				Cookie = cookie,
				UserId = userID
			};

			bool response;
			try
			{
				response = service.Proxy.SetAuthenticationCookie(request).Success;
			}
			finally
			{
				service.Close();
			}
			return response;
		}

		/// <summary>
		/// Calls security service Logout method to invalidate security cookie and 
		/// clears the user from the session.
		/// </summary>
		public void Logoff()
		{
			DoLogoff();
			User = null;
		}

		public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
		{
		}

		public void OnCookieTimeout()
		{
		}

		public void OnLogin(LoginCallbackResponse loginCallbackResponse)
		{
		}

		public void OnLogout()
		{
		}

		private void DoLogoff()
		{
			var context = new InstanceContext(this);
			IService<ISecurityServiceExtended> service = serviceFactory.GetSecurityService(context);
			try
			{
				service.Proxy.DoLogOff(new LogOffRequest());
			}
			finally
			{
				service.Close();
			}
		}

		public void OnLoginFinished(LoginFinishedResult result)
		{
		}
	}
}
