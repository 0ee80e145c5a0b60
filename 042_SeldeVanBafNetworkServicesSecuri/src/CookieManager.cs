/*
 * Holds one current login cookie per configured CookieDomain and keeps those cookies fresh. One
 * constructor seeds every domain with a given cookie. The other downloads each domain's cookie
 * with the stored credentials. Both then start a periodic timer whose callback, DownloadCookies,
 * walks every domain: it downloads a cookie where none is held, and when the connection monitor
 * reports Connected it refreshes the existing one. Refresh results raise CookieRefresh or
 * CookieTimeout, while downloads update the password-expiry state read through
 * IsPasswordSoonExpiring and DaysToPasswordExpiry. GetCookie serves callers from the same domain
 * objects and downloads on demand.
 */
using System;
using System.Net;
using System.Threading;
using System.Collections.Generic;

using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.Configuration;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.SecurityService
{
  /// <summary>
  /// Responsible for the download of the cookies and maintaining the cookie refresh interval.
  /// Implemented as a wrapper service around all the services that are shared by all the core
  /// applications.
  /// A cookie is a piece of data key for all the intrusions into the service network.
  /// The cookie is downloaded periodically and the same is returned to the client that is asking
  /// for a cookie for a particular service.
  /// The cookie has other fulfillment criteria that enables the CookieManager to determine if
  /// the cookie is invalid based on its expiration criteria or if the cookie has never been
  /// initialized. 
  /// </summary>
  public sealed class CookieManager : IDisposable, ICookieManager
  {
    #region Private Members

    /// <summary>
    /// Due time and period are both the refresh interval, so the first tick fires one interval
    /// after construction rather than immediately; released only by Dispose(true).
    /// </summary>
    private readonly Timer                      cookieRefreshTimer               = null;
    private readonly string                     userId                           = null;
    /// <summary>
    /// Set only by the credential constructor; the cookie-seeding constructor leaves it null, and
    /// DownloadCookie passes it into the request as it stands.
    /// </summary>
    private readonly string                     password                         = null;
    private readonly AuthenticationMethod       authenticationMethod;
    /// <summary>
    /// Shared state: each CookieDomain holds the CurrentCookie that GetCookie returns and the timer
    /// overwrites, and the sequence is enumerated again on every tick and every GetCookie call.
    /// </summary>
    private readonly IEnumerable<CookieDomain>  cookieDomains                    = null;
    private readonly ICookieDownloadService     cookieDownloadService            = null;
    private readonly IConnectionMonitorFactory  connectionManagerFactory         = null;
    /// <summary>
    /// Stays Zero for the cookie-seeding constructor, and a positive TimeToExpire is never below
    /// Zero, so IsPasswordSoonExpiring then stays false.
    /// </summary>
    private readonly TimeSpan                   timeBeforePasswordExpireWarning  = TimeSpan.Zero;

    /// <summary>
    /// Written only by DownloadCookie; refreshes never change it, and the last domain downloaded
    /// decides its value.
    /// </summary>
    private bool                                isPasswordSoonExpiring           = false;
    /// <summary>
    /// Holds 30 until the first download replaces it with the whole days reported by the service.
    /// </summary>
    private int                                 daysToPasswordExpiry             = 30;
    /// <summary>
    /// Read by timer callbacks on pool threads so that a tick can skip its pass while an earlier
    /// pass is still running.
    /// </summary>
    private volatile bool                       isDownloadingCookies             = false;
    private bool                                disposed                         = false;

    #endregion

    #region Public Events

    /// <summary>
    /// This event is triggered when the CookieManager fails to download the
    /// latest cookie.
    /// </summary>
    public event CookieTimeoutDelegate CookieTimeout;

    /// <summary>
    /// Threads can suscribe to this event to get refreshed cookies based on some defined
    /// time period. The time period is based on the cookie expiration time.
    /// </summary>
    public event CookieRefreshDelegate CookieRefresh;

    #endregion    

    #region Constructors and Destructors

    /// <summary>
    /// The new constructor will take a given cookie and automatically refresh it at the
    /// refresh interval given.
    /// </summary>
    /// <param name="userId">
    /// The user id being used to establish outgoing requests.
    /// </param>
    /// <param name="cookie">
    /// A pre-existing cookie to work with.
    /// </param>
    /// <param name="cookieDomains">
    /// The list of domains whose cookies are being managed by this object.
    /// </param>
    /// <param name="cookieDownloadServiceFactory">
    /// Factory to use a cookie downloading service
    /// </param>
    /// <param name="refreshInterval">
    /// The service interval to call the cookie service at.
    /// </param>
    public CookieManager(
                    string                                    userId,
                    AuthenticationMethod                      autmethod,
                    Cookie                                    cookie,
                    IEnumerable<CookieDomain>                 cookieDomains,
                    ICookieDownloadServiceFactory             cookieDownloadServiceFactory,
                    TimeSpan                                  refreshInterval,
                    IConnectionMonitorFactory                 connectionManagerFactory)
    {
      Tracer.TraceVerboseEntered();

      this.userId                           = userId;
      this.authenticationMethod             = autmethod;
      this.cookieDomains                    = cookieDomains;
      // One service instance is created here and reused for every download and refresh.
      this.cookieDownloadService            = cookieDownloadServiceFactory.CreateService();
      this.connectionManagerFactory         = connectionManagerFactory;

      // Every domain receives the same cookie instance and nothing is downloaded here; a null
      // cookie makes each domain download on its first GetCookie call or timer tick.
      foreach (CookieDomain domain in cookieDomains)
      {
        domain.CurrentCookie = cookie;
      }

      // Created last so that callbacks see every field already assigned; with a 15-minute interval
      // the first pass runs 15 minutes after construction.
      cookieRefreshTimer = new Timer(DownloadCookies, null, refreshInterval, refreshInterval);

      Tracer.TraceVerboseLeaving();
    }

    /// <summary>
    /// The new constructor will take a given cookie and automatically refresh it at the
    /// refresh interval given.
    /// </summary>
    /// <param name="userId">
    /// The user id being used to establish outgoing requests.
    /// </param>
    /// <param name="cookie">
    /// A pre-existing cookie to work with.
    /// </param>
    /// <param name="cookieDomains">
    /// The list of domains whose cookies are being managed by this object.
    /// </param>
    /// <param name="cookieDownloadServiceFactory">
    /// Factory to use a cookie downloading service
    /// </param>
    /// <param name="refreshInterval">
    /// The service interval to call the cookie service at.
    /// </param>
    /// <param name="timeBeforePasswordExpireWarning">
    /// How long (at the most) before the password expires before we
    /// start informing the user about it.
    /// </param>
    public CookieManager(
                    string                                 userId,
                    string                                 password,
                    AuthenticationMethod                   method,
                    IEnumerable<CookieDomain>              cookieDomains,
                    ICookieDownloadServiceFactory          cookieDownloadServiceFactory,
                    TimeSpan                               refreshInterval,
                    TimeSpan                               timeBeforePasswordExpireWarning,
                    IConnectionMonitorFactory              connectionManagerFactory)
    {
      Tracer.TraceVerboseEntered();

      this.userId                           = userId;
      this.password                         = password;
      this.authenticationMethod             = method;
      this.cookieDownloadService            = cookieDownloadServiceFactory.CreateService();
      this.connectionManagerFactory         = connectionManagerFactory;
      this.cookieDomains                    = cookieDomains;
      this.timeBeforePasswordExpireWarning  = timeBeforePasswordExpireWarning;

      Tracer.TraceVerbose("Downloading initial cookies for default CookieDomains...");

      // Runs synchronously on the constructing thread; an exception from any domain leaves the
      // constructor before the timer exists, so no refresh ever starts.
      foreach (var domain in cookieDomains)
      {
        DownloadCookie(domain);
      }

      cookieRefreshTimer = new Timer(DownloadCookies, null, refreshInterval, refreshInterval);

      Tracer.TraceVerboseLeaving();
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Chooses which of each domain's two download URLs GetDomainUrl uses.
    /// </summary>
    public AuthenticationMethod AuthenticationMethod
    {
      
      get { return authenticationMethod; }
    }

    /// <summary>
    /// Is the user's password set to expire soon (within x number of hours/days)?
    /// </summary>
    public bool IsPasswordSoonExpiring
    {
      get { return isPasswordSoonExpiring; }
    }
    
    /// <summary>
    /// How many days until the password will expire?
    /// </summary>
    public int DaysToPasswordExpiry
    {
      get { return daysToPasswordExpiry; }
    }

    #endregion
    
    #region Public Methods

    /// <summary>
    /// The cookie manager responds to requests or manager services as to
    /// retrieving a cookie. This method will download a new cookie if one
    /// does not yet exist.
    /// </summary>
    /// <returns>
    /// The authentication cookie.
    /// </returns>
    public Cookie GetCookie(string domain)
    {
      Tracer.TraceVerboseEntered();
      
      // If the requested cookie is the same as the one we have for
      // this domain then retreieve it from the cookie repository.
      foreach (var cookieDomain in cookieDomains)
      {
        if (cookieDomain.Domain == domain)
        {
          if (cookieDomain.CurrentCookie == null)
          {
            // Download happens on the caller's thread, so network or service exceptions reach the
            // caller instead of being traced.
            DownloadCookie(cookieDomain);
          }

          Tracer.TraceVerboseLeaving();
          
          return cookieDomain.CurrentCookie;
        }
      }
      
      // Reached only when no configured domain matches; a configured domain always returns,
      // possibly with a null cookie if the download gave none.
      throw new BafException("The specified domain is not one of the configured cookie domains.");
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Automatically called by the refresh interval timer.
    /// </summary>
    /// <param name="stateInfo">
    /// Unused.
    /// </param>
    private void DownloadCookies(object stateInfo)
    {
      // This class overlaps in rare occasions.
      if (isDownloadingCookies)
      {
        // A pass that outlasts the interval, for example slow downloads across several domains,
        // makes overlapping ticks return here without doing work.
        return;
      }
      // Set before the try so the finally always clears it, even if tracing throws.
      isDownloadingCookies = true;

      try
      {
        Tracer.TraceVerboseEntered();
        
        // Download all configured cookies.
        foreach (var domain in cookieDomains)
        {
          // Per-domain guard: one failing download or refresh is only traced, raises no event, and
          // does not stop the remaining domains.
          try
          {            
            // If we have no cookie, try download one. If we already have a cookie, verify that it's still valid and refresh it.
            if (domain.CurrentCookie == null)
            {
              // A missing cookie is downloaded without checking connectivity.
              DownloadCookie(domain);
            }
            else
            {
              // Make sure we have a connection before attempting to refresh
              IConnectionMonitor connectionMgr = this.connectionManagerFactory.GetConnectionMonitor();
              // The monitor is fetched again for each domain; any state other than Connected keeps
              // the current cookie unchanged until a later tick.
              var isNetworkAvailable = connectionMgr.ConnectionState == ConnectionState.Connected;

              if (isNetworkAvailable)
              {
                RefreshCookie(domain);
              }
            }
          }
          catch (Exception ex)
          {
            // Regardless, an exception should not break the other functionality. Simply log it.
            Tracer.TraceException(ex);
          }
        }
        Tracer.TraceVerboseLeaving();
      }
      finally
      {
        isDownloadingCookies = false;
      }
    }

    private void DownloadCookie(CookieDomain domain)
    {
      Tracer.TraceVerboseEntered();
      
      // Serialises downloads for the same domain, such as a GetCookie call racing a timer tick;
      // RefreshCookie does not take this lock.
      lock (domain.LockRoot)
      {
        // Authenticates with the stored credentials; GetDomainUrl can throw here, inside the lock,
        // for an unsupported method.
        var request = new CookieDownloadRequest
        {
          TargetUrl = GetDomainUrl(domain),
          AuthenticationMethod = authenticationMethod,
          UserId = userId,
          Password = password
        };
        var response = cookieDownloadService.Download(request);        
        
        // The password for this user is very near expiring.
        isPasswordSoonExpiring = response.TimeToExpire > TimeSpan.Zero && response.TimeToExpire < timeBeforePasswordExpireWarning;
        // Days truncates, so 3 days 23 hours is stored as 3.
        daysToPasswordExpiry = response.TimeToExpire.Days;
        // Downloads replace the cookie without raising CookieRefresh or CookieTimeout.
        domain.CurrentCookie = response.Cookie;
        Tracer.TraceWarning("The password for the specified account will expire within {0} day(s).", response.TimeToExpire.Days);        
      }

      Tracer.TraceVerboseLeaving();
    }

    private string GetDomainUrl(CookieDomain domain)
    {
      string url;
      // Only StaticPassword and DigiPass map to a URL. Any other value throws BafException: from
      // the timer it is traced per domain, and from a constructor or GetCookie it reaches the
      // caller.
      switch (authenticationMethod)
      {
        case AuthenticationMethod.StaticPassword:
          url = domain.DownloadUrlStaticPassword;
          break;
        case AuthenticationMethod.DigiPass:
          url = domain.DownloadUrlDigipass;
          break;
        default:
          throw new BafException(string.Format("Unknown authentication method {0}", authenticationMethod));
      }

      Tracer.TraceVerbose("Authentication method = {0}, Download url = {1}", authenticationMethod, url);
      return url;
    }

    private void RefreshCookie(CookieDomain domain)
    {
      Tracer.TraceVerboseEntered();
      // A refresh sends the current cookie instead of credentials, to the same URL a download
      // would use.
      var request = new CookieRefreshRequest
        {
          TargetUrl = GetDomainUrl(domain),
          CurrentCookie = domain.CurrentCookie
        };
      var response = cookieDownloadService.Refresh(request);

      // Stored before the events fire so handlers and GetCookie see the new value; a null result
      // clears the domain, and the next tick downloads it again with credentials.
      domain.CurrentCookie = response.NewCookie;

      if (domain.CurrentCookie == null)
      {
        // The timeout event carries no arguments, so listeners are not told which domain lost its
        // cookie.
        TriggerCookieTimeoutEvent();
      }
      else
      {
        TriggerCookieRefreshEvent(domain);
      }

      Tracer.TraceVerboseLeaving();
    }

    private void TriggerCookieRefreshEvent(CookieDomain domain)
    {
      try
      {
        // A throwing handler stops the later subscribers in the invocation list, but its exception
        // is traced here and never reaches the timer loop.
        if (CookieRefresh != null)
        {
          CookieRefresh(domain.Domain, domain.CurrentCookie);
        }
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
      }
    }

    private void TriggerCookieTimeoutEvent()
    {
      try
      {
        if (CookieTimeout != null)
        {
          CookieTimeout();
        }
      }
      catch (Exception ex)
      {
        // This isn't a break in the code. I'd like to log the problem.
        Tracer.TraceException(ex);
      }
    }    

    #endregion

    #region IDisposible, Dtor

    /// <summary>
    /// Implementation of the IDisposible 'Close' pattern.
    /// </summary>
    public void Close()
    {
      // Same effect as Dispose, so calling both counts as disposing twice.
      this.Dispose();
    }

    /// <summary>
    /// Implementation of the IDisposible interface.
    /// </summary>
    public void Dispose()
    {
      // Call Dispose method.
      Dispose(true);

      // Take the class out of the garbage collector finalize queue.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose method that cleans the previously created
    /// timer object.
    /// </summary>
    /// <param name="disposing">True when called from Dispose, false from the finalizer.</param>
    private void Dispose(bool disposing)
    {
      // A second Dispose or Close returns quietly.
      if (disposed)
      {
        return;
      }
      disposed = true;

      // Upon disposing, clean up the managed and unmanaged resources.
      if (disposing)
      {
        // Stops further ticks; a callback already running may still finish its pass.
        cookieRefreshTimer.Dispose();
      }
    }

    /// <summary>
    /// Destructor that releases resources.
    /// </summary>
    ~CookieManager()
    {
      // Passing false only marks the object disposed and leaves the timer alone, since it is a
      // managed object that may already have been finalised.
      Dispose(false);
    }

    #endregion
  }
}
