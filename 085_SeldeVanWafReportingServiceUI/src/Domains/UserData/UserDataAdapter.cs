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
      var serviceFactory = _serviceFactory.GetSecurityService();
      try
      {
        return serviceFactory.Proxy.IsOnlineAndConnected(new OnlineAndConnectedRequest()).IsOnlineAndConnected;
      }
      finally
      {
        serviceFactory.Close();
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
      var serviceFactory = _serviceFactory.GetSecurityService();
      try
      {
        serviceFactory.Proxy.LoginOnline(new LoginRequest { UserID = userId, Password = password, AuthenticationMethod = GuessAuthenticationMethod(password) });
      }
      finally
      {
        serviceFactory.Close();
      }
    }

    public void Logout()
    {
      var serviceFactory = _serviceFactory.GetSecurityService();
      try
      {
        serviceFactory.Proxy.DoLogOff(new LogOffRequest());
      }
      finally
      {
        serviceFactory.Close();
      }
    }
  }
}
