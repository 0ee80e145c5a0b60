using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using BafServicesStandIn;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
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
        private static readonly Cookie SsoCookie = new Cookie("SSO", "token-1", "/", "portal.example");

        [Fact]
        public void SecurityService_ReachedThroughTheDirectory_SignsInByCookieAndLogsOff()
        {
            var service = new Service<ISecurityService>(new BasicHttpBinding());
            try
            {
                ISecurityService security = service.Proxy;
                Assert.False(security.SetAuthenticationCookie(new SetCookieRequest { UserId = "stranger", Cookie = SsoCookie, AuthenticationMethod = AuthenticationMethod.StaticPassword }).Success);

                Assert.True(security.SetAuthenticationCookie(new SetCookieRequest { UserId = "workshop1", Cookie = SsoCookie, AuthenticationMethod = AuthenticationMethod.Digipass }).Success);
                Assert.Equal("workshop1", security.GetCurrentUserId(new UserIdRequest()).UserId);
                Assert.Equal(LoginMode.LoggedInOnline, security.GetCurrentLoginMode(new LoginModeRequest()).LoginMode);
                Assert.True(security.IsOnlineAndConnected(new OnlineAndConnectedRequest()).IsOnlineAndConnected);
                CookieResponse cookie = security.GetAuthenticationCookie(new CookieRequest { Domain = "www.portal.example" });
                Assert.Equal("token-1", cookie.CookieValue);
                Assert.Equal(AuthenticationMethod.Digipass, cookie.AuthenticationMethod);

                Assert.Equal(LoginMode.LoggedOff, security.DoLogOff(new LogOffRequest()).LoginMode);
                Assert.Null(security.GetCurrentUserId(new UserIdRequest()).UserId);
                Assert.Null(security.GetAuthenticationCookie(new CookieRequest { Domain = "portal.example" }).CookieValue);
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
        public void SecurityServiceExtended_OverNetTcp_CallsBackTheSubscriberOnLoginAndLogout()
        {
            var callback = new SecurityCallback();
            var extended = new Service<ISecurityServiceExtended>(new NetTcpBinding(SecurityMode.None), new InstanceContext(callback));
            var plain = new Service<ISecurityService>(new BasicHttpBinding());
            try
            {
                Assert.True(extended.Proxy.Subscribe());

                LoginResponse wrong = plain.Proxy.LoginOnline(new LoginRequest { UserID = "workshop2", Password = "nope", AuthenticationMethod = AuthenticationMethod.StaticPassword });
                Assert.Equal(new InvalidCredentials().Code, wrong.Error.ErrorCode);

                Assert.Null(plain.Proxy.LoginOnline(new LoginRequest { UserID = "workshop2", Password = "workshop2", AuthenticationMethod = AuthenticationMethod.StaticPassword }).Error);
                Assert.True(callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                plain.Proxy.DoLogOff(new LogOffRequest());
                Assert.True(callback.Called.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "login online=True", "logout" }, callback.Calls);

                Assert.True(extended.Proxy.Unsubscribe());
            }
            finally
            {
                // The duplex channel is left to the end of the run: Mono's duplex netTcp client takes a minute to close
                // (or abort) and then fails with a timeout.
                plain.Close();
            }
        }

        [Fact]
        public void DirectoryService_AnswersTheServiceHostsServices_AndServiceNotFound()
        {
            var factory = new ChannelFactory<IDirectoryService>("DirectoryService");
            try
            {
                IDirectoryService directory = factory.CreateChannel();
                ServiceUrlResponse found = directory.GetServiceUrl(new ServiceUrlRequest { Identity = "UserDataService", Endpoint = "netTcpEndpoint" });
                Assert.Null(found.Error);
                Assert.Equal("net.tcp://127.0.0.1:28896/SybeNia/UserDataService", found.ServiceUrl.Url);
                Assert.Equal("SybeNiaWcfServiceLibrary.IUserDataService", found.ServiceUrl.Interface);

                ServiceUrlResponse missing = directory.GetServiceUrl(new ServiceUrlRequest { Identity = "UserDataService", Endpoint = "wsHttpEndpoint" });
                Assert.Null(missing.ServiceUrl);
                Assert.Equal(new ServiceNotFound().Code, missing.Error.ErrorCode);
            }
            finally
            {
                factory.Abort();
            }
        }

        [Fact]
        public void ReportingService_QueuesKeepingTheLatestOnly_AndSendsTheQueue()
        {
            string first = Path.GetTempFileName();
            string second = Path.GetTempFileName();
            var service = new Service<IReportingService>(new BasicHttpBinding());
            try
            {
                IReportingService reporting = service.Proxy;
                reporting.TrySendingQueuedReports();
                int sentBefore = reporting.GetAllSentItemsStatus().ReportingStatusItemList.Count;

                SendReportResponse older = reporting.EnqueueReport(Report(first));
                SendReportResponse latest = reporting.EnqueueReport(Report(second));
                Assert.Equal(SendReportResult.Queued, latest.Result);
                Assert.False(File.Exists(second));
                List<ReportStatus> pending = reporting.GetAllPendingItemsStatus().ReportingStatusItemList;
                Assert.Equal(latest.Id, Assert.Single(pending).ReportId);

                Assert.Equal(SendReportResult.Failed, reporting.SendReport(Report(first + ".missing")).Result);

                reporting.TrySendingQueuedReports();
                Assert.Empty(reporting.GetAllPendingItemsStatus().ReportingStatusItemList);
                Assert.Equal(sentBefore + 1, reporting.GetAllSentItemsStatus().ReportingStatusItemList.Count);
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BafServicesReports", "Sent", latest.Id.ToString(), Path.GetFileName(second))));
            }
            finally
            {
                service.Close();
            }
        }

        private static SendReportRequest Report(string file)
        {
            return new SendReportRequest
            {
                ReportType = "ApciDBUpdateReport",
                KeepLatestOnly = true,
                Attachments = new List<ReportAttachment> { new FileAttachment { Path = file, SourceBusinessService = "R003", DeleteAfterAttach = true } }
            };
        }
    }
}
