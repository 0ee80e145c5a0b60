using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel;
using System.Threading;
using BafServicesStandIn;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using Xunit;

namespace BafServices.Tests
{
    /// <summary>The stand-in's services, opened once in-process on the ports of this test's App.config.</summary>
    public sealed class StandInFixture : IDisposable
    {
        public StandInFixture()
        {
            Host = new StandInHost();
            Host.Open();
        }

        public StandInHost Host { get; private set; }

        public void Dispose()
        {
            Host.Dispose();
        }
    }

    public class BafServicesStandInTests : IClassFixture<StandInFixture>
    {
        [Fact]
        public void SecurityService_ReachedThroughTheDirectory_SignsInByCookieAndLogsOff()
        {
            var service = new Service<ISecurityService>(new BasicHttpBinding());
            try
            {
                ISecurityService security = service.Proxy;
                var cookie = new Cookie("SSO", "token-1", "/", "portal.example");
                Assert.True(security.SetAuthenticationCookie(new SetCookieRequest { UserId = "workshop1", Cookie = cookie, AuthenticationMethod = AuthenticationMethod.Digipass }).Success);
                Assert.Equal("workshop1", security.GetCurrentUserId(new UserIdRequest()).UserId);
                Assert.Equal(LoginMode.LoggedInOnline, security.GetCurrentLoginMode(new LoginModeRequest()).LoginMode);

                Assert.Equal(LoginMode.LoggedOff, security.DoLogOff(new LogOffRequest()).LoginMode);
                Assert.Null(security.GetCurrentUserId(new UserIdRequest()).UserId);
            }
            finally
            {
                service.Close();
            }
        }

        [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private sealed class SecurityCallback : ISecurityServiceCallback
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

        [Fact]
        public void DuplexService_OverNetTcpFromTheDirectory_GetsTheLoginAndLogoutCallbacks()
        {
            var callback = new SecurityCallback();
            var extended = new Service<ISecurityServiceExtended>(new NetTcpBinding(SecurityMode.None), new InstanceContext(callback));
            var plain = new Service<ISecurityService>(new BasicHttpBinding());
            try
            {
                Assert.True(extended.Proxy.Subscribe());

                plain.Proxy.LoginOnline(new LoginRequest { UserID = "workshop2", Password = "workshop2", AuthenticationMethod = AuthenticationMethod.StaticPassword });
                Assert.True(callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                plain.Proxy.DoLogOff(new LogOffRequest());
                Assert.True(callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "login online=True", "logout" }, callback.Calls);
            }
            finally
            {
                // The duplex channel is left to the end of the run: Mono's duplex netTcp client takes a minute to close
                // (or abort) and then fails with a timeout.
                plain.Close();
            }
        }
    }
}
