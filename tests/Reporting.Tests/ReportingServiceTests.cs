using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ReportHistory.Ui.Views;
using SeldeVan.Waf.ReportingService.Ui.Domains.UserData;
using SeldeVan.Waf.ReportingService.Ui.Proxies;
using SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain;
using Xunit;

namespace Reporting.Tests
{
    [Collection("Reporting services")]
    public class ReportingServiceTests
    {
        private readonly ReportingServicesFixture fixture;

        public ReportingServiceTests(ReportingServicesFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>send /minimized, then sendallunsentreports: the support report is queued, then sent while polling.</summary>
        [Fact]
        public void SupportReport_IsQueued_ThenFlushedWhilePolling()
        {
            var manager = new ReportingServiceManager(new ServiceFactory());
            int before = manager.GetPendingReportCount();

            manager.SendSupportReport();

            Assert.Equal(before + 1, manager.GetPendingReportCount());
            Assert.True(manager.SendAllUnsentReports());
            Assert.Equal(0, manager.GetPendingReportCount());
        }

        /// <summary>/silentlogin and /ensureconnection: a wrong password leaves the user offline, the right one brings
        /// the user online.</summary>
        [Fact]
        public void Login_BringsTheUserOnlineOnlyWithTheRightPassword()
        {
            var adapter = new UserDataAdapter(new ServiceFactory());
            adapter.Logout();

            adapter.Login("workshop1", "1234");
            Assert.False(adapter.IsOnline());

            adapter.Login("workshop1", "workshop1");
            Assert.True(adapter.IsOnline());

            adapter.Logout();
            Assert.False(adapter.IsOnline());
        }

        /// <summary>084: the history lists sent user-generated reports and pending system-generated ones.</summary>
        [Fact]
        public void ReportHistory_ListsSentAndPendingReports_ByKind()
        {
            var manager = new ReportingServiceManager(new ServiceFactory());
            manager.SendSupportReport();
            Assert.True(manager.SendAllUnsentReports());

            fixture.Host.Connectivity.SetConnectivity(false);
            var reporting = new Service<IReportingService>(new System.ServiceModel.BasicHttpBinding());
            try
            {
                reporting.Proxy.EnqueueReport(new SendReportRequest { Id = Guid.NewGuid(), ReportType = "ApciDBUpdateReport", Attachments = new List<ReportAttachment>() });
                reporting.Proxy.TrySendingQueuedReports();

                var viewModel = new ReportHistoryViewModel(new SeldeVan.Waf.ReportHistory.Ui.Proxies.ServiceFactory(), null);
                viewModel.LoadInfo.Execute(null);

                Assert.Contains(viewModel.UserGeneratedReports, r => r.ReportType == "SupportReport" && r.SentDate.HasValue);
                Assert.DoesNotContain(viewModel.SystemGeneratedReports, r => r.ReportType == "SupportReport");
                var pending = Assert.Single(viewModel.SystemGeneratedReports, r => r.ReportType == "ApciDBUpdateReport");
                Assert.Null(pending.SentDate);
            }
            finally
            {
                fixture.Host.Connectivity.SetConnectivity(true);
                reporting.Proxy.TrySendingQueuedReports();
                reporting.Close();
            }
        }
    }
}
