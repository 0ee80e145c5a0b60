namespace SeldeVan.Baf.Utility.Proxies
{
    using System;
    using Microsoft.Web.Services2.Messaging;
    using Microsoft.Web.Services2.Security.Tokens;

    public class BAFSoapClient : SoapClient
    {
        private UsernameToken m_token;

    public UsernameToken Token
    {
      get
      {
        return m_token;
      }
    }

    /// <summary>
    /// constructor
    /// </summary>
    public BAFSoapClient(Uri url, string applicationName)
        : base(url)
    {
      Init();

      //Create client token
      m_token = new UsernameToken(applicationName, "dummy", PasswordOption.SendNone);
    }

    /// <summary>
    /// constructor
    /// </summary>
    public BAFSoapClient()
      : base()
    {
      Init();
    }

    /// <summary>
    /// Initializaitor
    /// </summary>
    void Init()
    {
      //Set timeout proerties
      SoapClient.DefaultTimeout = TimeoutInSeconds * 1000;
      base.Timeout = TimeoutInSeconds * 1000;
    }

    /// <summary>
    /// timeout property (in seconds)
    /// </summary>
    int TimeoutInSeconds
    {
      get
      {
        return 15 * 60;
      }
    }
    }
}
