using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.SecurityService;
using SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;
using SeldeVan.Baf.NetworkServices.SecurityService.Exceptions;
using SeldeVan.Baf.NetworkServices.SecurityService.SecurityStrategies;
using SeldeVan.Baf.Utility.ExceptionManagement;
using Xunit;

namespace BafParts.Tests
{
    // 042: login cookies downloaded from and refreshed at a login server (an HttpListener on 127.0.0.1).
    public class SecurityFacadeTests : IDisposable
    {
        private readonly LoginServer server = new LoginServer();

        public void Dispose()
        {
            server.Dispose();
        }

        [Fact]
        public void OnlineLogin_DownloadsDomainCookie_WarnsOfExpiringPassword_AndLogoffDropsIt()
        {
            server.PasswordExpiresIn = TimeSpan.FromDays(3).Add(TimeSpan.FromHours(1));
            var facade = NewFacade();

            bool expiringSoon;
            int days;
            facade.LoginOnline("mechanic", "s3cret", AuthenticationMethod.StaticPassword, out expiringSoon, out days);

            Assert.Equal(LoginMode.OnlineUseCookies, facade.GetCurrentLoginMode());
            Assert.Equal("mechanic", facade.GetCurrentUserId());
            Assert.True(expiringSoon);
            Assert.Equal(3, days);
            // A cookie of its own for each domain.
            Assert.Equal(new[] { "session-1", "session-2" }, new[] { "portal", "shop" }.Select(d => facade.GetAuthenticationCookie(d).Value).OrderBy(v => v));
            Assert.All(server.Paths, path => Assert.Equal("/static", path));
            Assert.NotNull(facade.GetSecureUserInformation());

            facade.Logoff();

            Assert.Equal(LoginMode.NotLoggedIn, facade.GetCurrentLoginMode());
            Assert.Null(facade.GetSecureUserInformation());
            Assert.Throws<BafException>(() => facade.GetAuthenticationCookie("portal"));
        }

        [Fact]
        public void OnlineLogin_WarnsOfAPasswordThatExpiresWithinTheDay()
        {
            server.PasswordExpiresIn = TimeSpan.FromHours(5);
            var facade = NewFacade();

            bool expiringSoon;
            int days;
            facade.LoginOnline("mechanic", "s3cret", AuthenticationMethod.StaticPassword, out expiringSoon, out days);

            Assert.True(expiringSoon);
            Assert.Equal(0, days);
            facade.Logoff();
        }

        [Fact]
        public void OnlineLoginWithWrongPassword_ThrowsLoginException_AndStaysLoggedOut()
        {
            var facade = NewFacade();

            bool expiringSoon;
            int days;
            Assert.Throws<LoginException>(() => facade.LoginOnline("mechanic", "wrong", AuthenticationMethod.StaticPassword, out expiringSoon, out days));

            Assert.Equal(LoginMode.NotLoggedInAtAll, facade.GetCurrentLoginMode());
        }

        [Fact]
        public void SetCookie_IsRefreshedAtTheServer_UntilTheServerNoLongerAcceptsIt()
        {
            var refreshed = new List<Cookie>();
            var timedOut = new ManualResetEventSlim();
            using (var manager = new CookieManager("mechanic", AuthenticationMethod.DigiPass, new Cookie("SMSESSION", "from-login-screen"),
                                                   Domains(), new CookieDownloadServiceFactory(), TimeSpan.FromMilliseconds(300),
                                                   new ConnectionMonitorFactory()))
            {
                manager.CookieRefresh += (domain, newCookie) =>
                {
                    lock (refreshed)
                    {
                        refreshed.Add(newCookie);
                        server.AcceptedSession = null; // the server drops the session after this refresh
                    }
                };
                manager.CookieTimeout += () => timedOut.Set();

                server.AcceptedSession = "from-login-screen";
                Assert.True(timedOut.Wait(TimeSpan.FromSeconds(20)));
            }

            Assert.Equal("session-1", Assert.Single(refreshed).Value);
            Assert.All(server.Paths, path => Assert.Equal("/digipass", path));
        }

        [Fact]
        public void OfflineLogin_OfAnEmptyUserId_IsRefused()
        {
            var facade = NewFacade();

            Assert.Throws<BafException>(() => facade.LoginOffline(""));
            Assert.True(facade.LoginOffline("mechanic"));
            Assert.Equal(LoginMode.OfflineBasedOnPreviousSession, facade.GetCurrentLoginMode());
        }

        private SecurityFacade NewFacade()
        {
            return new SecurityFacade(null, new CookieManagerFactory(), new DomainRepository(Domains), new ConnectionMonitorFactory(), new WelvolioUserAuthenticatedSecurityStrategy());
        }

        private IEnumerable<CookieDomain> Domains()
        {
            return new[]
            {
                new CookieDomain
                {
                    Domain = "portal",
                    DownloadUrlStaticPassword = server.Prefix + "static",
                    DownloadUrlDigipass = server.Prefix + "digipass",
                    UnprotectedUrl = server.Prefix + "public"
                },
                new CookieDomain { Domain = "shop", DownloadUrlStaticPassword = server.Prefix + "static", DownloadUrlDigipass = server.Prefix + "digipass" }
            };
        }

        private class DomainRepository : ICookieDomainRepository
        {
            private readonly Func<IEnumerable<CookieDomain>> domains;

            public DomainRepository(Func<IEnumerable<CookieDomain>> domains)
            {
                this.domains = domains;
            }

            public IEnumerable<CookieDomain> GetCookieDomains()
            {
                return domains();
            }
        }

        /// <summary>
        /// Login server: Basic authentication for mechanic/s3cret hands out SMSESSION session-N (and pwexpiredate
        /// when PasswordExpiresIn is set); a request carrying the accepted session cookie gets a new session.
        /// </summary>
        private class LoginServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private int sessions;
            public readonly List<string> Paths = new List<string>();
            public volatile string AcceptedSession;
            public TimeSpan? PasswordExpiresIn;
            public readonly string Prefix;

            public LoginServer()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Prefix = string.Format("http://127.0.0.1:{0}/", ((IPEndPoint)probe.LocalEndpoint).Port);
                probe.Stop();
                listener.Prefixes.Add(Prefix);
                listener.Start();
                listener.BeginGetContext(Handle, null);
            }

            private void Handle(IAsyncResult result)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.EndGetContext(result);
                    listener.BeginGetContext(Handle, null);
                }
                catch (Exception)
                {
                    return;
                }

                var request = context.Request;
                var response = context.Response;
                lock (Paths) Paths.Add(request.Url.AbsolutePath);
                var session = request.Cookies["SMSESSION"];
                var authorization = request.Headers["Authorization"];
                if (session != null && session.Value == AcceptedSession)
                {
                    response.AppendHeader("Set-Cookie", "SMSESSION=session-" + Interlocked.Increment(ref sessions) + "; path=/");
                }
                else if (authorization == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("mechanic:s3cret")))
                {
                    response.AppendHeader("Set-Cookie", "SMSESSION=session-" + Interlocked.Increment(ref sessions) + "; path=/");
                    if (PasswordExpiresIn.HasValue)
                    {
                        response.AppendHeader("Set-Cookie", "pwexpiredate=" + DateTime.UtcNow.Add(PasswordExpiresIn.Value).ToString("yyyyMMdd'T'HHmmss") + "; path=/");
                    }
                }
                else
                {
                    response.StatusCode = 401;
                    response.AppendHeader("WWW-Authenticate", "Basic realm=\"login\"");
                }
                response.Close();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
