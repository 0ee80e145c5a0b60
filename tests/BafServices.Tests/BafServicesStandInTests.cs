using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using BafServicesStandIn;
using CentralLoginStandIn;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using Xunit;

namespace BafServices.Tests
{
    /// <summary>
    /// The stand-in's services, opened once in-process on the ports of this test's App.config: its security service is
    /// 042's facade, signing in at the central login stand-in on the address of 042's cookie domains (users of these
    /// tests). The duplex client is left to the end of the run: Mono's duplex netTcp client takes a minute to close
    /// (or abort) and then fails with a timeout.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly LoginServer login;

        public StandInFixture()
        {
            string users = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BafServicesUsers.xml");
            File.WriteAllText(users, "<Users><User Id='mech.anna' Password='anna-1' PasswordExpires='"
                + DateTime.UtcNow.AddDays(3).AddHours(1).ToString("s") + "Z' /><User Id='mech.bo' Password='bo-1' /></Users>");
            login = new LoginServer(users, "http://127.0.0.1:8907/");
            login.Start();
            Host = new StandInHost();
            Host.Open();
            Security = new Service<ISecurityService>(new BasicHttpBinding()).Proxy;
            Extended = new Service<ISecurityServiceExtended>(new NetTcpBinding(SecurityMode.None), new InstanceContext(Callback)).Proxy;
        }

        public StandInHost Host { get; private set; }

        public ISecurityService Security { get; private set; }

        public ISecurityServiceExtended Extended { get; private set; }

        public readonly SecurityCallback Callback = new SecurityCallback();

        public void Dispose()
        {
            Host.Dispose();
            login.Dispose();
        }
    }

    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class SecurityCallback : ISecurityServiceCallback
    {
        public readonly List<string> Calls = new List<string>();
        public readonly AutoResetEvent Called = new AutoResetEvent(false);

        public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse) { }
        public void OnCookieTimeout() { }
        public void OnLogin(LoginCallbackResponse loginCallbackResponse) { Record("login online=" + loginCallbackResponse.OnlineLogin); }
        public void OnLogout() { Record("logout"); }
        public void OnLoginFinished(LoginFinishedResult result) { }

        private void Record(string call)
        {
            lock (Calls) { Calls.Add(call); }
            Called.Set();
        }
    }

    public class BafServicesStandInTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture fixture;

        public BafServicesStandInTests(StandInFixture fixture)
        {
            this.fixture = fixture;
        }

        private LoginResponse LoginOnline(string userId, string password)
        {
            return fixture.Security.LoginOnline(new LoginRequest { UserID = userId, Password = password, AuthenticationMethod = AuthenticationMethod.StaticPassword });
        }

        [Fact]
        public void SignIn_AtTheCentralLogin_GetsACookiePerDomain_TellsTheDaysToPasswordExpiry_AndLogsOff()
        {
            ISecurityService security = fixture.Security;
            LoginResponse refused = LoginOnline("mech.anna", "wrong");
            Assert.Equal(new InvalidCredentials().Code, refused.Error.ErrorCode);
            Assert.NotEqual(LoginMode.LoggedInOnline, refused.LoginMode);

            LoginResponse login = LoginOnline("mech.anna", "anna-1");
            Assert.Equal(LoginMode.LoggedInOnline, login.LoginMode);
            Assert.Equal(new PasswordSoonExpiring().Code, login.Error.ErrorCode);
            Assert.EndsWith(": 3 day(s) left", login.Error.Description);
            Assert.Equal("mech.anna", security.GetCurrentUserId(new UserIdRequest()).UserId);
            string portal = security.GetAuthenticationCookie(new CookieRequest { Domain = "DiagnosticPortal" }).CookieValue;
            string services = security.GetAuthenticationCookie(new CookieRequest { Domain = "CentralServices" }).CookieValue;
            Assert.False(string.IsNullOrEmpty(portal));
            Assert.NotEqual(portal, services);

            Assert.Equal(LoginMode.LoggedOff, security.DoLogOff(new LogOffRequest()).LoginMode);
            Assert.Equal(string.Empty, security.GetCurrentUserId(new UserIdRequest()).UserId);
            Assert.Null(security.GetAuthenticationCookie(new CookieRequest { Domain = "DiagnosticPortal" }).CookieValue);
        }

        [Fact]
        public void SignIn_WithACookieAnotherProgramGot_HandsItOutForEveryDomain()
        {
            var cookie = new Cookie("LoginSession", "token-1", "/", "127.0.0.1");
            Assert.True(fixture.Security.SetAuthenticationCookie(new SetCookieRequest { UserId = "mech.bo", Cookie = cookie, AuthenticationMethod = AuthenticationMethod.Digipass }).Success);

            Assert.Equal(LoginMode.LoggedInOnline, fixture.Security.GetCurrentLoginMode(new LoginModeRequest()).LoginMode);
            CookieResponse response = fixture.Security.GetAuthenticationCookie(new CookieRequest { Domain = "CentralServices" });
            Assert.Equal("token-1", response.CookieValue);
            Assert.Equal(AuthenticationMethod.Digipass, response.AuthenticationMethod);
            fixture.Security.DoLogOff(new LogOffRequest());
        }

        [Fact]
        public void OfflineSignIn_TakesTheUser_AndRefusesAnEmptyId()
        {
            LoginResponse refused = fixture.Security.LoginOffline(new LoginRequest { UserID = "", AuthenticationMethod = AuthenticationMethod.StaticPassword });
            Assert.NotNull(refused.Error);

            LoginResponse offline = fixture.Security.LoginOffline(new LoginRequest { UserID = "mech.bo", AuthenticationMethod = AuthenticationMethod.StaticPassword });
            Assert.Equal(LoginMode.LoggedInOffline, offline.LoginMode);
            Assert.Equal("mech.bo", fixture.Security.GetCurrentUserId(new UserIdRequest()).UserId);
            fixture.Security.DoLogOff(new LogOffRequest());
        }

        [Fact]
        public void PasswordChange_NeedsTheCurrentPassword_AndTheNewOneSignsIn()
        {
            PasswordChangeResponse wrong = fixture.Extended.ChangePassword(new PasswordChangeRequest { UserID = "mech.bo", OldPassword = "nope", NewPassword = "bo-2" });
            Assert.False(wrong.PasswordChanged);
            Assert.Equal(new UnableToChangePassword().Code, wrong.Error.ErrorCode);

            Assert.True(fixture.Extended.ChangePassword(new PasswordChangeRequest { UserID = "mech.bo", OldPassword = "bo-1", NewPassword = "bo-2" }).PasswordChanged);
            Assert.NotNull(LoginOnline("mech.bo", "bo-1").Error);
            Assert.Equal(LoginMode.LoggedInOnline, LoginOnline("mech.bo", "bo-2").LoginMode);
            fixture.Security.DoLogOff(new LogOffRequest());
        }

        [Fact]
        public void CookieDomains_AreThoseOf042sFile_EachWithItsUnprotectedUrl()
        {
            Assert.Equal(new[] { "DiagnosticPortal", "CentralServices" }, fixture.Extended.GetCookieDomains(new CookieDomainsRequest()).CookieDomains);
            Assert.Equal("http://127.0.0.1:8907/CentralServices/public",
                         fixture.Extended.GetUnprotectedUrl(new UnprotectedUrlRequest { Domain = "CentralServices" }).UnprotectedUrl);
            Assert.Null(fixture.Extended.GetUnprotectedUrl(new UnprotectedUrlRequest { Domain = "Elsewhere" }).UnprotectedUrl);
        }

        [Fact]
        public void DuplexService_OverNetTcpFromTheDirectory_GetsTheLoginAndLogoutCallbacks()
        {
            Assert.True(fixture.Extended.Subscribe());
            try
            {
                LoginOnline("mech.anna", "anna-1");
                Assert.True(fixture.Callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                fixture.Security.DoLogOff(new LogOffRequest());
                Assert.True(fixture.Callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "login online=True", "logout" }, fixture.Callback.Calls);
            }
            finally
            {
                fixture.Extended.Unsubscribe();
            }
        }
    }
}
