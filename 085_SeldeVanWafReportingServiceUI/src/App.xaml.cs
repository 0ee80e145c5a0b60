/*
 * Drives the whole run from the command line and ends it with an exit code: 0 for success, 1 for
 * failure, 2 for a failed login. An empty command line defaults to send, and sendallunsentreports
 * runs first, with no UI. Otherwise the UI culture comes from the user's profile and an optional
 * login dialog must bring the user online. Then send either runs silently with /minimized or asks
 * first and hands over to ProgressWindow.
 */
using SybeNia.Common.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ReportingService.Ui.Proxies;
using SeldeVan.Waf.ReportingService.Ui.Domains.UserData;
using SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain;
using SeldeVan.Waf.ReportingService.UI.Views;
using SeldeVan.Waf.ReportingService.UI.Common.Resources;

namespace SeldeVan.Waf.ReportingService.UI
{
  public partial class App
  {
    private const int ReturnCodeSuccess = 0;
    private const int ReturnCodeFail = 1;
    private const int ReturnCodeLoginFail = 2;

    private static readonly IServiceFactory serviceFactory = new ServiceFactory();

    /// <summary>
    /// Lowercased copy of the arguments in their original order, so an index found here also points
    /// into e.Args.
    /// </summary>
    static readonly List<string> arguments = new List<string>();



    private void ApplicationStartup(object sender, StartupEventArgs e)
    {
      arguments.AddRange(e.Args.Select(arg => arg.ToLowerInvariant()));

      if (!HasValidArguments())
      {
        Tracer.TraceError("Invalid parameters passed to application. Commandline was \"{0}\"", GetLoggableCommandLine(e.Args));
        Current.Shutdown(ReturnCodeFail);
        return;
      }

      // Handled before the culture and /ensureconnection steps, so neither of them applies in this
      // mode.
      if (arguments.Contains("sendallunsentreports"))
      {
        var sendAllUnsentReportsReturnCode = SendAllUnsentReports(e);
        Current.Shutdown(sendAllUnsentReportsReturnCode);
        return;
      }

      // Set before any window or message box is built, so UiTexts resolves in the user's language.
      Thread.CurrentThread.CurrentUICulture = GetLanguage();

      if (arguments.Contains("/ensureconnection") && !EnsureConnection())
      {
        Current.Shutdown(ReturnCodeLoginFail);
        return;
      }

      if (arguments.Contains("send"))
      {
        if (arguments.Contains("/minimized"))
        {
          var sendExecutionStatus = Send();
          Current.Shutdown(sendExecutionStatus ? ReturnCodeSuccess : ReturnCodeFail);
        }
        else
        {
          // Created and hidden before the question. With the default shutdown mode it keeps the
          // application alive once the question box closes, and its Closed handler ends the run
          // later.
          var win = new ProgressWindow();
          win.Show();
          win.Visibility = Visibility.Hidden;
          Tracer.TraceBusinessTask("Creating Support Report");
          var question = WafMessageBox.Show(WafMessageBox.MessageType.Question, UiTexts.strProgressDescription, UiTexts.strTitle);
          if (question.HasValue && question.Value)
          {
            win.Send(true);
          }
          else
          {
            Current.Shutdown(ReturnCodeSuccess);
          }
          
        }
      }
    }

    /// <summary>
    /// Returns a copy with the value two places after /silentlogin masked, so "sendallunsentreports
    /// /silentlogin u1 pw" logs as "sendallunsentreports /silentlogin u1 ***"; if no password
    /// follows, nothing is masked.
    /// </summary>
    private static string GetLoggableCommandLine(string[] args)
    {
      var loggable = args.ToArray();
      for (var i = 0; i < loggable.Length; i++)
      {
        if (string.Equals(loggable[i], "/silentlogin", StringComparison.OrdinalIgnoreCase) && i + 2 < loggable.Length)
        {
          loggable[i + 2] = "***";
        }
      }

      return string.Join(" ", loggable);
    }

    private static int SendAllUnsentReports(StartupEventArgs e)
    {
      var reportingServiceManager = new ReportingServiceManager(serviceFactory);

      try
      {
        // Nothing pending returns success without attempting a login.
        var pendingUnsentCount = reportingServiceManager.GetPendingReportCount();
        if (pendingUnsentCount == 0)
        {
          Tracer.TraceInformation("There are no unsent reports pending.");
          return ReturnCodeSuccess;
        }

        var silentLoginStatus = CheckSilentLogin(e);
        if (silentLoginStatus != ReturnCodeSuccess)
        {
          return silentLoginStatus;
        }

        var success = reportingServiceManager.SendAllUnsentReports();
        if (success)
        {
          Tracer.TraceInformation("Unsent reports were successfully sent.");
          return ReturnCodeSuccess;
        }

        Tracer.TraceError("Unsent reports were *not* sent.");
        return ReturnCodeFail;
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
        return ReturnCodeFail;
      }
    }

    /// <summary>
    /// Without /silentlogin no login is needed, and a user who is already online passes. Otherwise
    /// the two arguments after the switch, read from e.Args to keep their case, are used to log in,
    /// and IsOnline decides the result. A missing argument throws and, like any service error, ends
    /// as ReturnCodeLoginFail.
    /// </summary>
    private static int CheckSilentLogin(StartupEventArgs e)
    {
      var index = arguments.IndexOf("/silentlogin");
      if (index < 0)
      {
        return ReturnCodeSuccess;
      }

      try
      {
        IUserDataAdapter userDataAdapter = new UserDataAdapter(serviceFactory);
        if (userDataAdapter.IsOnline())
        {
          return ReturnCodeSuccess;
        }

        var userId = e.Args[index + 1];
        var password = e.Args[index + 2];

        userDataAdapter.Login(userId, password);

        if (userDataAdapter.IsOnline())
        {
          return ReturnCodeSuccess;
        }
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex, "Login atempt failed");
      }

      return ReturnCodeLoginFail;
    }


    /// <summary>
    /// Success means only that SendSupportReport returned without throwing.
    /// </summary>
    private static bool Send()
    {
      try
      {
        var manager = new ReportingServiceManager(serviceFactory);

        manager.SendSupportReport();

        return true;
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
        return false;
      }
    }


    /// <summary>
    /// Also changes the list: no arguments become a single send, so a bare launch asks to send a
    /// report.
    /// </summary>
    private static bool HasValidArguments()
    {
      if (arguments.Count == 0)
      {
        arguments.Add("send");
      }

      return arguments.Contains("send") || arguments.Contains("sendallunsentreports");
    }

    /// <summary>
    /// The online status after the modal dialog decides the result, not how the dialog was closed;
    /// any exception counts as not connected.
    /// </summary>
    private static bool EnsureConnection()
    {
      try
      {
        IUserDataAdapter userDataAdapter = new UserDataAdapter(serviceFactory);
        if (userDataAdapter.IsOnline())
        {
          return true;
        }

        var viewModel = new ViewModels.LoginWindowViewModel(userDataAdapter);
        var view = new LoginWindow(viewModel);

        view.ShowDialog();
        return userDataAdapter.IsOnline();
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
        return false;
      }
    }

    /// <summary>
    /// Falls back to the current UI culture when no user id comes back or when any step throws,
    /// including an unknown language code in the profile.
    /// </summary>
    private static CultureInfo GetLanguage()
    {
      try
      {
        var securityService = App.serviceFactory.GetSecurityService();
        UserIdResponse currentUserResponse = securityService.Proxy.GetCurrentUserId(new UserIdRequest {});

        if (string.IsNullOrEmpty(currentUserResponse.UserId))
        {
          return CultureInfo.CurrentUICulture;
        }

        var userProfileRequest = new UserProfileRequest { UserID = currentUserResponse.UserId.ToUpperInvariant() };

        var dataService = App.serviceFactory.GetUserDataService();
        UserProfile userProfile = dataService.Proxy.GetUserProfile(userProfileRequest);
        return new CultureInfo(userProfile.PreferredLanguageCode);
      }
      catch (Exception e)
      {
        Tracer.TraceException(e);
        return CultureInfo.CurrentUICulture;
      }
    }


  }
}
