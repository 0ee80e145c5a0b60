/*
 * Wraps login, logout and online checks against the security service. Each method opens its own
 * proxy from the factory and closes it in finally, even when the call throws.
 */
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.ReportingService.Ui.Proxies;

namespace SeldeVan.Waf.ReportingService.Ui.Domains.UserData
{
  public class UserDataAdapter : IUserDataAdapter
  {
    private readonly IServiceFactory _serviceFactory;

    public UserDataAdapter(IServiceFactory serviceFactory)
    {
      _serviceFactory = serviceFactory;
    }

    public bool IsOnline()
    {
      var securityService = _serviceFactory.GetSecurityService();
      try
      {
        return securityService.Proxy.IsOnlineAndConnected(new OnlineAndConnectedRequest()).IsOnlineAndConnected;
      }
      finally
      {
        securityService.Close();
      }
    }

    /// <summary>
    /// Chooses the login method from the password's form: "1234" parses as an int and gives WDO_NT,
    /// while "abc" or "99999999999" (past the int range) gives Password.
    /// </summary>
    private AuthenticationMethod GuessAuthenticationMethod(string password)
    {
      if (!int.TryParse(password, out int ignored))
      {
        return AuthenticationMethod.Password;
      }

      return AuthenticationMethod.WDO_NT;
    }


    /// <summary>
    /// The service result is not inspected; callers call IsOnline afterwards to see whether the
    /// login worked.
    /// </summary>
    public void Login(string userId, string password)
    {
      var securityService = _serviceFactory.GetSecurityService();
      try
      {
        securityService.Proxy.LoginOnline(new LoginRequest { UserID = userId, Password = password, AuthenticationMethod = GuessAuthenticationMethod(password) });
      }
      finally
      {
        securityService.Close();
      }
    }

    public void Logout()
    {
      var securityService = _serviceFactory.GetSecurityService();
      try
      {
        securityService.Proxy.DoLogOff(new LogOffRequest());
      }
      finally
      {
        securityService.Close();
      }
    }
  }
}
